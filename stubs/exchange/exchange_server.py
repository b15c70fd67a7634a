#!/usr/bin/env python3
"""STAND-IN for an Exchange server, which this machine cannot reach: answers the Exchange Web
Services operations that ExchangeAccount calls (FindFolder, FindItem, GetItem, GetAttachment,
DeleteItem) on 127.0.0.1, from a mailbox kept in memory and loaded from a JSON file:

  {"folders": [{"id": "inbox", "name": "Inbox", "messages": [
      {"id": "m1", "subject": "...", "from": "a@x", "to": ["b@x"], "cc": [], "body": "...",
       "received": "2026-12-01T10:00:00Z", "sent": "2026-12-01T09:59:00Z",
       "attachments": [{"id": "a1", "name": "invoice.pdf", "content": "<base64>"}]}]}]}

The folder with id "inbox" is the distinguished inbox. Every answer is computed from the request
and the mailbox; DeleteItem really removes the items (MoveToDeletedItems moves them to a
"deleteditems" folder). An unknown id gets an error response message.
Usage: exchange_server.py PORT MAILBOX.json
"""
import json
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer

SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
M = 'http://schemas.microsoft.com/exchange/services/2006/messages'
T = 'http://schemas.microsoft.com/exchange/services/2006/types'
ET.register_namespace('soap', SOAP)
ET.register_namespace('m', M)
ET.register_namespace('t', T)
mailbox = {}


def sub(parent, ns, tag, text=None, **attributes):
    element = ET.SubElement(parent, '{%s}%s' % (ns, tag), attributes)
    if text is not None:
        element.text = text
    return element


def folder_of(folder_id):
    return next((f for f in mailbox['folders'] if f['id'] == folder_id), None)


def find_message(item_id):
    for folder in mailbox['folders']:
        for message in folder['messages']:
            if message['id'] == item_id:
                return folder, message
    return None, None


def response_message(messages, operation, error=None):
    message = sub(messages, M, operation + 'ResponseMessage', ResponseClass='Error' if error else 'Success')
    if error:
        sub(message, M, 'MessageText', error[1])
    sub(message, M, 'ResponseCode', error[0] if error else 'NoError')
    return message


def write_message(parent, message, whole):
    element = sub(parent, T, 'Message')
    sub(element, T, 'ItemId', Id=message['id'])
    if whole:
        sub(element, T, 'Subject', message['subject'])
        sub(element, T, 'Body', message['body'], BodyType='Text')
        if message.get('attachments'):
            attachments = sub(element, T, 'Attachments')
            for attachment in message['attachments']:
                file_attachment = sub(attachments, T, 'FileAttachment')
                sub(file_attachment, T, 'AttachmentId', Id=attachment['id'])
                sub(file_attachment, T, 'Name', attachment['name'])
        sub(element, T, 'DateTimeSent', message['sent'])
        for tag in ('to', 'cc'):
            if message.get(tag):
                recipients = sub(element, T, {'to': 'ToRecipients', 'cc': 'CcRecipients'}[tag])
                for address in message[tag]:
                    sub(sub(recipients, T, 'Mailbox'), T, 'EmailAddress', address)
        sub(sub(sub(element, T, 'From'), T, 'Mailbox'), T, 'EmailAddress', message['from'])


def find_folder(request, messages):
    constant = request.find('.//{%s}Constant' % T)
    message = response_message(messages, 'FindFolder')
    folders = sub(sub(message, M, 'RootFolder'), T, 'Folders')
    for folder in mailbox['folders']:
        if constant is None or folder['name'] == constant.get('Value'):
            entry = sub(folders, T, 'Folder')
            sub(entry, T, 'FolderId', Id=folder['id'])
            sub(entry, T, 'DisplayName', folder['name'])


def find_item(request, messages):
    parent = request.find('{%s}ParentFolderIds' % M)[0]
    folder = folder_of(parent.get('Id'))
    if folder is None:
        response_message(messages, 'FindItem', ('ErrorFolderNotFound', 'The folder %s was not found.' % parent.get('Id')))
        return
    order = request.find('.//{%s}FieldOrder' % T)
    listed = sorted(folder['messages'], key=lambda m: m['received'],
                    reverse=order is not None and order.get('Order') == 'Descending')
    message = response_message(messages, 'FindItem')
    items = sub(sub(message, M, 'RootFolder', TotalItemsInView=str(len(listed))), T, 'Items')
    for entry in listed:
        write_message(items, entry, False)


def get_item(request, messages):
    for item_id in request.find('{%s}ItemIds' % M):
        folder, message = find_message(item_id.get('Id'))
        if message is None:
            response_message(messages, 'GetItem', ('ErrorItemNotFound', 'The item %s was not found.' % item_id.get('Id')))
        else:
            write_message(sub(response_message(messages, 'GetItem'), M, 'Items'), message, True)


def get_attachment(request, messages):
    for attachment_id in request.find('{%s}AttachmentIds' % M):
        found = [a for f in mailbox['folders'] for m in f['messages'] for a in m.get('attachments', [])
                 if a['id'] == attachment_id.get('Id')]
        if not found:
            response_message(messages, 'GetAttachment', ('ErrorItemNotFound', 'The attachment %s was not found.' % attachment_id.get('Id')))
            continue
        file_attachment = sub(sub(response_message(messages, 'GetAttachment'), M, 'Attachments'), T, 'FileAttachment')
        sub(file_attachment, T, 'AttachmentId', Id=found[0]['id'])
        sub(file_attachment, T, 'Name', found[0]['name'])
        sub(file_attachment, T, 'Content', found[0]['content'])


def delete_item(request, messages):
    for item_id in request.find('{%s}ItemIds' % M):
        folder, message = find_message(item_id.get('Id'))
        if message is None:
            response_message(messages, 'DeleteItem', ('ErrorItemNotFound', 'The item %s was not found.' % item_id.get('Id')))
            continue
        folder['messages'].remove(message)
        if request.get('DeleteType') == 'MoveToDeletedItems' and folder['id'] != 'deleteditems':
            if folder_of('deleteditems') is None:
                mailbox['folders'].append({'id': 'deleteditems', 'name': 'Deleted Items', 'messages': []})
            folder_of('deleteditems')['messages'].append(message)
        response_message(messages, 'DeleteItem')


OPERATIONS = {'FindFolder': find_folder, 'FindItem': find_item, 'GetItem': get_item,
              'GetAttachment': get_attachment, 'DeleteItem': delete_item}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        envelope = ET.fromstring(self.rfile.read(int(self.headers['Content-Length'])))
        request = envelope.find('{%s}Body' % SOAP)[0]
        operation = request.tag.split('}')[1]
        answer = ET.Element('{%s}Envelope' % SOAP)
        response = sub(sub(answer, SOAP, 'Body'), M, operation + 'Response')
        OPERATIONS[operation](request, sub(response, M, 'ResponseMessages'))
        data = ET.tostring(answer, encoding='utf-8', xml_declaration=True)
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    with open(sys.argv[2]) as source:
        mailbox = json.load(source)
    HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
