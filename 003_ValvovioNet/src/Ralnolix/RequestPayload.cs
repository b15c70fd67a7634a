/*
 * Builds an XML request once into the payload's stream: a kirjekuori root element holding the
 * serialized Header from CreateHeader, then a body element that the subclass fills through
 * CreateBody. CreatePayload writes only on its first call and rewinds the stream on every call.
 * Save runs CreatePayload before the base class copies the stream out.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IO;
using System.Security.Permissions;
using System.Xml;
using System.Xml.Serialization;

namespace Valvovio.Net.Ralnolix
{
    /// <summary>
    /// An abstract type representing a request payload, that is payload used in <see cref="RalnolixWebClient"/>
    /// for the request parameter.
    /// </summary>
    public abstract class RequestPayload : Payload
    {
        /// <summary>
        /// Set after the first write so that later CreatePayload or Save calls reuse the bytes
        /// already in the stream instead of appending a second document.
        /// </summary>
        private bool _isCreated;

        /// <summary>
        /// A utility method called by <see cref="CreatePayload"/> that creates the main body of the request
        /// payload.
        /// </summary>
        /// <param name="writer">The XmlWriter.</param>
        protected abstract void CreateBody(XmlWriter writer);

        /// <summary>
        /// A utility method called by <see cref="CreatePayload"/> that creates the header of the request
        /// payload.
        /// </summary>
        protected abstract Header CreateHeader();

        /// <summary>
        /// Initialised a new instance of the <see cref="RequestPayload"/> class.
        /// </summary>
        protected RequestPayload()
            : this(new MemoryStream())
        {
        }

        /// <summary>
        /// Initialised a new instance of the <see cref="RequestPayload"/> class with the specified backend <see cref="Stream"/>.
        /// </summary>
        /// <param name="backEndStream">The backend stream.</param>
        protected RequestPayload(Stream backEndStream)
            : base(backEndStream)
        {
        }

        /// <summary>
        /// Creates the payload consisting of the kirjekuori and body XML.
        /// </summary>
        public virtual void CreatePayload()
        {
            if (!_isCreated)
            {
                // CloseOutput is false, so disposing the writer leaves BaseStream open for reading
                // and saving; the XML declaration is written.
                var settings = new XmlWriterSettings
                {
                    CheckCharacters = true,
                    CloseOutput = false,
                    ConformanceLevel = ConformanceLevel.Document,
                    OmitXmlDeclaration = false,
                };

                var serializer = new XmlSerializer(typeof(Header));
                using (var xmlWriter = XmlWriter.Create(this.BaseStream, settings))
                {
                    // CreateHeader runs before CreateBody, so a subclass cannot rely on the body
                    // being written first. WriteEndDocument closes the body and kirjekuori
                    // elements left open.
                    xmlWriter.WriteStartElement("kirjekuori");
                    serializer.Serialize(xmlWriter, this.CreateHeader());
                    xmlWriter.WriteStartElement("body");
                    this.CreateBody(xmlWriter);
                    xmlWriter.WriteEndDocument();
                }

                _isCreated = true;
            }

            // The rewind happens on every call, so each Save or read starts at the first byte of
            // the payload.
            this.BaseStream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Saves the <see cref="RequestPayload"/> in the current instance to a stream.
        /// </summary>
        /// <param name="stream">The stream to save to.</param>
        /// <exception cref="ArgumentNullException">
        /// <para>The <paramref name="stream"/> is <b>null</b>.</para>
        /// </exception>
        public override void Save(Stream stream)
        {
            if (stream is null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            // The payload is created or rewound before the base class writes it to the target
            // stream.
            this.CreatePayload();
            base.Save(stream);
        }
    }
}
