using System.Xml.Serialization;

namespace Valvovio.Mips.Xml.Config.Transfers
{
    /// <summary>
    /// Base class for http based transfers.
    /// </summary>
    public abstract class HttpTransferBase : TransferBase
    {
        /// <summary>
        /// Protected constructor.
        /// </summary>
        /// <param name="transferType"></param>
        protected HttpTransferBase(TransferType transferType)
            : base(transferType)
        {
        }

        /// <summary>
        /// Address of the server where transfered documents will be uploaded or
        /// address where they will be downloaded.
        /// </summary>
        [XmlElement(DataType = "string", ElementName = "ServerUrl")]
        public string ServerUrl
        {
            get
            {
                return serverUrl;
            }
            set
            {
                serverUrl = value;
            }
        }

        /// <summary>
        /// ServerUrl field.
        /// </summary>
        private string serverUrl = string.Empty;
    }

}
