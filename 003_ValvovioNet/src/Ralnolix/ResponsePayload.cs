/*
 * Response body from the remote data-exchange service, held in a stream together with HTTP
 * metadata that code in this assembly fills in through internal setters. ThrowIfErrorResponse
 * turns a non-OK status or an unexpected XML root element into a ResponseException, and
 * ProcessDataAfterLoad rewinds the stream so subclasses can parse it from the start. Error
 * checking is on by default and can be switched off per instance.
 */
using System;
using System.Net;
using System.Xml;
using System.IO;

namespace Valvovio.Net.Ralnolix
{
    /// <summary>
    /// Represents response payloads.
    /// </summary>
    public class ResponsePayload : Payload
    {
        // Private fields.
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _checkForErrorResponse;
        /// <summary>
        /// Character set, encoding, length and type are stored for callers only; the checks here
        /// use just the status code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _characterSet;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _contentEncoding;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _contentLength;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _contentType;
        /// <summary>
        /// Only this status drives error detection: anything other than HttpStatusCode.OK is
        /// treated as an error response.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private HttpStatusCode _statusCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _statusDescription;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ResponsePayload"/> class.
        /// </summary>
        public ResponsePayload()
            : this(new MemoryStream())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ResponsePayload"/> class
        /// with the specified back end stream.
        /// </summary>
        public ResponsePayload(Stream backEndStream)
            : base(backEndStream)
        {
            // Always check for error response.
            this._checkForErrorResponse = true;
        }

        /// <summary>
        /// Gets or sets whether to check for an error response when downloading a response.
        /// </summary>
        public bool CheckForErrorResponse
        {
            get { return _checkForErrorResponse; }
            // Turning this off makes ThrowIfErrorResponse return at once, skipping both the status
            // check and the root element check.
            set { _checkForErrorResponse = value; }
        }

        /// <summary>
        /// Throw a <see cref="T:ResponseException"/> exception if the response contains an error.
        /// </summary>
        internal virtual void ThrowIfErrorResponse()
        {
            // The checks read BaseStream from its current position, so the response must be
            // positioned at its start when this runs; after a successful check the stream is
            // rewound to 0 for the parser.
            if (!this._checkForErrorResponse)
                return;

            // Check status code.
            if (_statusCode != HttpStatusCode.OK)
            {
                // Read back stream.
                using (StreamReader reader = new StreamReader(this.BaseStream))
                    throw new ResponseException(reader.ReadToEnd());
            }

            // Otherwise look for an unexpected root element.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CheckCharacters = true;
            // CloseInput false keeps the base stream open after the reader is disposed, so it can
            // be rewound and parsed again.
            settings.CloseInput = false;
            // Document conformance requires a single root element, which is the element whose name
            // is checked.
            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.IgnoreComments = true;
            settings.IgnoreProcessingInstructions = false;
            // The root name is upper-cased before comparison, so <ok>, <Ok> or <kirjekuori> all
            // pass; any other root, for example <error>, is thrown back with its full outer XML as
            // the message.
            settings.IgnoreWhitespace = true;

            // Open the reader and process the data.
            using (XmlReader reader = XmlReader.Create(this.BaseStream, settings))
            {
                // Move to content.
                if (reader.ReadState == ReadState.Initial)
                    reader.MoveToContent();

                // Check node.
                if (Array.IndexOf(new string[] { "OK", "KIRJEKUORI" }, reader.Name.ToUpperInvariant()) < 0)
                    throw new ResponseException(reader.ReadOuterXml());
            }

            // Reset the base stream.
            this.BaseStream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Processes the payload data after it has been loaded.
        /// </summary>
        protected internal virtual void ProcessDataAfterLoad()
        {
            // The base step only rewinds to 0, so a subclass parser starts at the first byte of
            // the response.
            this.BaseStream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Gets the character set of the response.
        /// </summary>
        public string CharacterSet
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _characterSet; }
            [System.Diagnostics.DebuggerStepThrough()]
            internal set { _characterSet = value; }
        }

        /// <summary>
        /// Gets the content encoding of the response.
        /// </summary>
        public string ContentEncoding
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _contentEncoding; }
            [System.Diagnostics.DebuggerStepThrough()]
            internal set { _contentEncoding = value; }
        }

        /// <summary>
        /// Gets the content length of the response.
        /// </summary>
        public long ContentLength
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _contentLength; }
            [System.Diagnostics.DebuggerStepThrough()]
            internal set { _contentLength = value; }
        }

        /// <summary>
        /// Gets the content type of the response.
        /// </summary>
        public string ContentType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _contentType; }
            [System.Diagnostics.DebuggerStepThrough()]
            internal set { _contentType = value; }
        }

        /// <summary>
        /// Gets the HTTP status code of the response.
        /// </summary>
        public HttpStatusCode StatusCode
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _statusCode; }
            // Internal setter: only code in this assembly can record the status that
            // ThrowIfErrorResponse checks.
            [System.Diagnostics.DebuggerStepThrough()]
            internal set { _statusCode = value; }
        }

        /// <summary>
        /// Gets the HTTP status description of the response.
        /// </summary>
        public string StatusDescription
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _statusDescription; }
            [System.Diagnostics.DebuggerStepThrough()]
            internal set { _statusDescription = value; }
        }
    }
}
