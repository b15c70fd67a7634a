/*
 * Parses a response shaped as a kirjekuori root element holding a header and a body element.
 * ProcessDataAfterLoad is sealed: it rewinds through the base, deserializes the header with
 * XmlSerializer into Header, hands the reader to the subclass's ProcessBody while positioned
 * inside body, and finally consumes both end tags.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Valvovio.Net.Ralnolix
{
    /// <summary>
    /// Represents response payloads wrapped in an envelope with a header and a body.
    /// </summary>
    public abstract class ResponseWithEnvelopePayload : ResponsePayload
    {
        /// <summary>
        /// Stays null until ProcessDataAfterLoad has run successfully.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Header _header;

        /// <summary>
        /// Process the body of the payload.
        /// </summary>
        protected abstract void ProcessBody(XmlReader reader);

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ResponseWithEnvelopePayload"/> class.
        /// </summary>
        protected ResponseWithEnvelopePayload()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ResponseWithEnvelopePayload"/> class
        /// with the specified back end stream.
        /// </summary>
        protected ResponseWithEnvelopePayload(Stream backEndStream)
            : base(backEndStream)
        {
        }

        /// <summary>
        /// Gets the envelope header.
        /// </summary>
        public Header Header
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _header; }
        }

        /// <summary>
        /// Reads the envelope header and body from the payload.
        /// </summary>
        protected internal sealed override void ProcessDataAfterLoad()
        {
            // Reader settings and header serializer.
            XmlReaderSettings settings = new XmlReaderSettings();
            // The read order is strict: the root must be named kirjekuori and the element after
            // the header read by the Header serializer must be body, matched case-sensitively, or
            // ReadStartElement throws XmlException; ProcessBody must leave the reader on the body
            // end tag so the two ReadEndElement calls succeed.
            XmlSerializer headerSerializer = new XmlSerializer(typeof(Header));

            settings.CheckCharacters = true;
            // CloseInput false leaves BaseStream open when the reader is disposed, so the payload
            // can still be saved afterwards.
            settings.CloseInput = false;
            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.IgnoreComments = true;
            settings.IgnoreProcessingInstructions = false;
            // Ignoring whitespace keeps indentation between elements from becoming nodes that
            // would break the strict ReadStartElement and ReadEndElement sequence.
            settings.IgnoreWhitespace = true;

            // Let base rewind the stream.
            base.ProcessDataAfterLoad();

            // Open the reader and process the data.
            using (XmlReader reader = XmlReader.Create(this.BaseStream, settings))
            {
                // Move to content.
                if (reader.ReadState == ReadState.Initial)
                    reader.MoveToContent();

                // Envelope start.
                reader.ReadStartElement("kirjekuori");

                // Deserialize the header.
                this._header = (Header)headerSerializer.Deserialize(reader);

                // Body start.
                reader.ReadStartElement("body");

                // Deserialize the body.
                this.ProcessBody(reader);

                // Body end.
                reader.ReadEndElement();

                // Envelope end.
                reader.ReadEndElement();
            }
        }
    }
}
