#!/usr/bin/env python3
"""STAND-IN for a Ralnolix server, which this machine cannot reach: answers RalnolixWebClient on
127.0.0.1. A POSTed kirjekuori payload (head + body) is answered with a kirjekuori whose head is
built from the request's head (sender and receiver swapped, the same application and transport
guid, the current time) and whose body holds the request body's elements. A request it cannot
read is answered with status 400 and a virhe (numero, selite). GET answers a virhe that names the
Ralnolix version. Usage: ralnolix_server.py PORT
"""
import sys
import time
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer

VERSION = '1.0.0'


def virhe(number, description):
    root = ET.Element('virhe')
    ET.SubElement(root, 'numero').text = str(number)
    ET.SubElement(root, 'selite').text = description
    ET.SubElement(root, 'ralnolix').text = VERSION
    return root


def answer(request):
    if request.tag != 'kirjekuori' or request.find('head') is None or request.find('body') is None:
        raise ValueError('the root is not a kirjekuori with a head and a body')
    head = {child.tag.lower(): child.text or '' for child in request.find('head')}
    envelope = ET.Element('kirjekuori')
    reply = ET.SubElement(envelope, 'head')
    for tag, value in (('lahettaja', head.get('vastaanottaja', '')), ('vastaanottaja', head.get('lahettaja', '')),
                       ('sovellus', head.get('sovellus', '')), ('aika', time.strftime('%Y-%m-%dT%H:%M:%S')),
                       ('guid', head.get('guid', ''))):
        ET.SubElement(reply, tag).text = value
    body = ET.SubElement(envelope, 'body')
    body.extend(list(request.find('body')))
    return envelope


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, root):
        data = b'<?xml version="1.0" encoding="utf-8"?>' + ET.tostring(root, encoding='utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        payload = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        try:
            self.reply(200, answer(ET.fromstring(payload)))
        except (ET.ParseError, ValueError) as error:
            self.reply(400, virhe(1, 'The request could not be read: %s' % error))

    def do_GET(self):
        self.reply(200, virhe(0, 'POST a kirjekuori payload'))


if __name__ == '__main__':
    HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
