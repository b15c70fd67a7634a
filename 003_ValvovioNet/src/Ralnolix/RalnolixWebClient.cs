/*
 * Posts an XML request body over HTTP or HTTPS to one configured address and loads the reply into
 * a ResponsePayload, reporting progress through the ProcessChanged event. The Send overloads pass
 * their input down to one another: a file name, a RequestPayload or a Payload is reduced to a
 * Stream, and the Stream overload does the network work. That overload builds the request with
 * CreateHttpWebRequest and copies the stream in 4096-byte chunks. It copies the reply into the
 * payload in 1024-byte chunks through ReceiveResponse, then has the ResponsePayload reject error
 * replies and process its data. RalnolixVersion takes a separate route, a plain GET whose body is
 * deserialized as an ErrorResponse.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Serialization;

using Valvovio.IO;

#endregion

namespace Valvovio.Net.Ralnolix
{
    public class RalnolixWebClient
    {
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private Uri _uri;

        /// <summary>
        /// Raised on the calling thread inside the transfer loops; a full exchange raises
        /// Connecting, one Sending per chunk read, WaitingResponse, one Receiving per chunk, then
        /// Idle, so slow handlers slow the copy itself.
        /// </summary>
        public event EventHandler<RalnolixWebClientEventArgs> ProcessChanged;

        /// <summary>
        /// A string that is not a valid absolute URI fails in the Uri constructor before the scheme
        /// check runs.
        /// </summary>
        public RalnolixWebClient(string uri) : this(new Uri(uri)) { }

        /// <summary>
        /// Seconds; CreateHttpWebRequest multiplies by 1000 because HttpWebRequest.Timeout takes
        /// milliseconds, so the default 120 becomes 120000 ms.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private int _timeout = 120;

        /// <summary>
        /// Also seconds, converted the same way for HttpWebRequest.ReadWriteTimeout, which bounds
        /// each read or write on the streams rather than the whole request.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private int _readWriteTimeout = 1020;

        public RalnolixWebClient(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }

            // Uri.Scheme is lower-cased, so an upper-case "HTTPS" address passes; other schemes
            // are refused because CreateHttpWebRequest casts the created request to
            // HttpWebRequest.
            if (uri.Scheme != "http" && uri.Scheme != "https")
            {
                throw new ArgumentException("", "uri");
            }
            _uri = uri;
        }

        public Uri Uri
        {
            [DebuggerStepThrough]
            get { return _uri; }

            [DebuggerStepThrough]
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // Same rule as the constructor; a rejected value leaves the current address in
                // place.
                if (value.Scheme == "http" || value.Scheme == "https")
                {
                    _uri = value;
                }
                else
                {
                    throw new ArgumentException("", "value");
                }
            }
        }

        public int Timeout
        {
            get { return _timeout; }
            // Zero and negatives are refused; a new value only affects requests built after the
            // change, since CreateHttpWebRequest reads the field each time.
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("value", "");
                }
                _timeout = value;
            }
        }

        public int ReadWriteTimeout
        {
            get { return _readWriteTimeout; }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("value", "");
                }
                _readWriteTimeout = value;
            }
        }

        /// <summary>
        /// Opens the file read-only and sends its whole contents; the file is closed after the
        /// exchange, even when sending throws. A null or empty name is reported as
        /// ArgumentNullException.
        /// </summary>
        public void Send(string requestPayloadFileName, ResponsePayload responsePayload)
        {
            if (string.IsNullOrEmpty(requestPayloadFileName))
            {
                throw new ArgumentNullException("requestPayloadFileName");
            }

            if (responsePayload == null)
            {
                throw new ArgumentNullException("responsePayload");
            }

            using (FileStream requestPayloadStream = new FileStream(requestPayloadFileName, FileMode.Open, FileAccess.Read))
            {
                Send(requestPayloadStream, responsePayload);
            }
        }

        /// <summary>
        /// One-shot send with default timeouts and no progress listeners; the response body is
        /// discarded, but an error reply still throws from ThrowIfErrorResponse.
        /// </summary>
        public static void Send(RequestPayload requestPayload, Uri uri)
        {
            if (requestPayload == null)
            {
                throw new ArgumentNullException("requestPayload");
            }

            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }

            RalnolixWebClient webClient = new RalnolixWebClient(uri);
            webClient.Send(requestPayload);
        }

        /// <summary>
        /// The temporary ResponsePayload is disposed when this returns, so only exceptions from the
        /// Stream overload reach the caller.
        /// </summary>
        public void Send(RequestPayload requestPayload)
        {
            if (requestPayload == null)
            {
                throw new ArgumentNullException("requestPayload");
            }

            using (ResponsePayload responsePayload = new ResponsePayload())
            {
                Send(requestPayload, responsePayload);
            }
        }

        public void Send(RequestPayload requestPayload, ResponsePayload responsePayload)
        {
            if (requestPayload == null)
            {
                throw new ArgumentNullException("requestPayload");
            }

            if (responsePayload == null)
            {
                throw new ArgumentNullException("responsePayload");
            }

            if (ProcessChanged != null)
            {
                ProcessChanged (this, new RalnolixWebClientEventArgs (RalnolixWebClientState.CreatingPayload, 0, 0));
            }

            // Must run before sending, because the bytes sent are read from the payload's
            // BaseStream afterwards.
            requestPayload.CreatePayload();

            if (ProcessChanged != null)
            {
                ProcessChanged (this, new RalnolixWebClientEventArgs (RalnolixWebClientState.Idle, 0, 0));
            }

            // The cast selects the Payload overload; without it overload resolution would pick
            // this method again and recurse.
            Send((Payload)requestPayload, responsePayload);
        }

        public void Send(Payload payload, ResponsePayload responsePayload)
        {
            if (payload == null)
            {
                throw new ArgumentNullException("payload");
            }

            if (responsePayload == null)
            {
                throw new ArgumentNullException("responsePayload");
            }

            // The stream is read from its current position while ContentLength is its full Length,
            // so it has to be positioned at the start.
            Send(payload.BaseStream, responsePayload);
        }

        public void Send(Stream requestReader, ResponsePayload responsePayload)
        {
            if (requestReader == null)
            {
                throw new ArgumentNullException("requestReader");
            }

            if (responsePayload == null)
            {
                throw new ArgumentNullException("responsePayload");
            }

            HttpWebRequest httpWebRequest;
            byte[] buffer = new byte[4096];
            int bytesRead;
            int payloadLength = 0;

            // The stream has to report Length, since that value becomes the declared
            // ContentLength.
            httpWebRequest = CreateHttpWebRequest(requestReader);

            if (ProcessChanged != null)
            {
                ProcessChanged (this, new RalnolixWebClientEventArgs (RalnolixWebClientState.Connecting, 0, 0));
            }

            try
            {
                using (Stream httpWebRequestStream = httpWebRequest.GetRequestStream())
                {
                    do
                    {
                        // A 10000-byte body reads 4096, 4096, 1808 and then 0; the last read
                        // writes nothing but still raises Sending, so listeners see 4096, 8192,
                        // 10000 and 10000 of 10000.
                        bytesRead = requestReader.Read(buffer, 0, buffer.Length);
                        httpWebRequestStream.Write(buffer, 0, bytesRead);
                        payloadLength += bytesRead;

                        if (ProcessChanged != null)
                        {
                            ProcessChanged (this, new RalnolixWebClientEventArgs (RalnolixWebClientState.Sending, payloadLength, requestReader.Length));
                        }
                    } while (bytesRead > 0);
                }

                if (ProcessChanged != null)
                {
                    ProcessChanged (this, new RalnolixWebClientEventArgs (RalnolixWebClientState.WaitingResponse, 0, 0));
                }

                // GetResponse throws WebException for HTTP error statuses; the catch below loads
                // such replies the same way as this branch.
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    responsePayload.CharacterSet = httpWebResponse.CharacterSet;
                    responsePayload.ContentEncoding = httpWebResponse.ContentEncoding;
                    responsePayload.ContentLength = httpWebResponse.ContentLength;
                    responsePayload.ContentType = httpWebResponse.ContentType;
                    responsePayload.StatusCode = httpWebResponse.StatusCode;
                    responsePayload.StatusDescription = httpWebResponse.StatusDescription;

                    if (httpWebRequest.HaveResponse)
                    {
                        using (Stream responseStream = httpWebResponse.GetResponseStream())
                        {
                            ReceiveResponse(responseStream, httpWebResponse.ContentLength, responsePayload);
                        }
                    }
                }
            }
            catch (WebException exception)
            {
                // No response means a transport failure such as a timeout or unresolved host,
                // which is rethrown unchanged; a reply with an error status is loaded like any
                // other so ResponsePayload can judge it.
                if (exception.Response == null)
                {
                    throw;
                }
                else
                {
                    HttpWebResponse httpWebResponse = (HttpWebResponse)exception.Response;

                    responsePayload.CharacterSet = httpWebResponse.CharacterSet;
                    responsePayload.ContentEncoding = httpWebResponse.ContentEncoding;
                    responsePayload.ContentLength = httpWebResponse.ContentLength;
                    responsePayload.ContentType = httpWebResponse.ContentType;
                    responsePayload.StatusCode = httpWebResponse.StatusCode;
                    responsePayload.StatusDescription = httpWebResponse.StatusDescription;

                    using (Stream responseStream = httpWebResponse.GetResponseStream())
                    {
                        ReceiveResponse(responseStream, httpWebResponse.ContentLength, responsePayload);
                    }
                }
            }

            // Reached only when some reply was loaded; rethrown transport errors skip this Idle
            // event.
            if (ProcessChanged != null)
            {
                ProcessChanged (this, new RalnolixWebClientEventArgs (RalnolixWebClientState.Idle, 0, 0));
            }

            // Error replies throw here, before any processing of the data.
            responsePayload.ThrowIfErrorResponse();
            try
            {
                responsePayload.ProcessDataAfterLoad();
            }
            catch (Exception exception)
            {
                //Dump Response Payload
                responsePayload.BaseStream.Seek(0, SeekOrigin.Begin);
                // Decodes as UTF-8 unless a byte order mark says otherwise and leaves BaseStream
                // open because the payload still owns it; the raw body becomes the
                // ResponseException message, with the processing error as inner exception.
                using (StreamReader streamReader = new StreamReader(responsePayload.BaseStream, System.Text.Encoding.UTF8, true, 1024, true))
                {
                    throw new ResponseException(streamReader.ReadToEnd(), exception);
                }
            }
        }

        /// <summary>
        /// Appends the body to the payload's BaseStream at its current position and rewinds it, so
        /// ProcessDataAfterLoad reads from the start. dataLength comes from the response headers
        /// and is -1 when the server sends no Content-Length, so Receiving events then report a
        /// total of -1.
        /// </summary>
        private void ReceiveResponse(Stream responseStream, long dataLength, ResponsePayload responsePayload)
        {
            if (responseStream == null)
            {
                throw new ArgumentNullException("responseStream");
            }

            if (responsePayload == null)
            {
                throw new ArgumentNullException("responsePayload");
            }

            byte[] buffer = new byte[1024];
            int bytesRead;
            int dataRead = 0;

            do
            {
                bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                responsePayload.BaseStream.Write(buffer, 0, bytesRead);
                dataRead += bytesRead;

                if (ProcessChanged != null)
                {
                    ProcessChanged (this, new RalnolixWebClientEventArgs (RalnolixWebClientState.Receiving, dataRead, dataLength));
                }
            }
            while (bytesRead > 0);
            responsePayload.BaseStream.Seek(0, SeekOrigin.Begin);
        }

        protected virtual HttpWebRequest
        CreateHttpWebRequest(Stream requestReader)
        {
            if (requestReader == null)
            {
                throw new ArgumentNullException("requestReader");
            }

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(_uri);
            // With buffering off the body streams straight to the socket, which is why
            // ContentLength is set from the stream's length before GetRequestStream is called.
            httpWebRequest.AllowWriteStreamBuffering = false;
            // The body handed to ReceiveResponse is already decompressed.
            httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            httpWebRequest.ContentLength = requestReader.Length;
            httpWebRequest.ContentType = "text/xml";
            // The connection is closed after each exchange instead of being kept for reuse.
            httpWebRequest.KeepAlive = false;
            httpWebRequest.Method = "POST";
            httpWebRequest.ReadWriteTimeout = 1000 * _readWriteTimeout;
            httpWebRequest.Timeout = 1000 * _timeout;

            return httpWebRequest;
        }

        /// <summary>
        /// Fetches the address with a plain GET through WebClient, which uses neither Timeout nor
        /// ReadWriteTimeout, and reads the version from the body parsed as an ErrorResponse. Any
        /// failure, network or XML, is rethrown as ResponseException carrying the original message
        /// and exception.
        /// </summary>
        public Version RalnolixVersion()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ErrorResponse));
            try
            {
                ErrorResponse errResponse;
                using (WebClient webClient = new WebClient())
                {
                    using (Stream dataStream = webClient.OpenRead(Uri))
                    {
                        errResponse = (ErrorResponse)xmlSerializer.Deserialize(dataStream);
                    }
                }
                return errResponse.RalnolixVersion;
            }
            catch (Exception exception)
            {
                throw new ResponseException(exception.Message, exception);
            }
        }
    }
}
