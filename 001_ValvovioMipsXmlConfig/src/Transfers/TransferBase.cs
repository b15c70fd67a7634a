using System;
using System.Xml.Serialization;

namespace Valvovio.Mips.Xml.Config.Transfers
{
    /// <summary>
    /// Base class for transfers.
    /// </summary>
    public abstract class TransferBase
    {
        /// <summary>
        /// Protected constructor.
        /// </summary>
        /// <param name="transferType"></param>
        protected TransferBase(TransferType transferType)
        {
            if (!Enum.IsDefined(typeof(TransferType), transferType) || transferType == TransferType.None)
            {
                throw new ArgumentNullException("TransferType");
            }

            this.transferType = transferType;
        }

        /// <summary>
        /// Type of transfer.
        /// </summary>
        [XmlIgnore()]
        public TransferType TransferType
        {
            get
            {
                return transferType;
            }
        }

        /// <summary>
        /// Determines if transfer is enabled.
        /// </summary>
        [XmlAttribute(DataType = "boolean", AttributeName = "Enabled")]
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        /// <summary>
        /// Id for this transfer.
        /// </summary>
        [XmlAttribute(DataType = "int", AttributeName = "Id")]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Title of transfer.
        /// </summary>
        [XmlElement(DataType = "string", ElementName = "Title")]
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        /// <summary>
        /// Description of transfer.
        /// </summary>
        [XmlElement(DataType = "string", ElementName = "Description")]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Directory where files to be transfered are located or where
        /// transfered documents will be located.
        /// </summary>
        [XmlElement(DataType = "string", ElementName = "Directory")]
        public string Directory
        {
            get
            {
                return directory;
            }
            set
            {
                directory = value;
            }
        }

        /// <summary>
        /// TransferType field.
        /// </summary>
        private TransferType transferType;

        /// <summary>
        /// Id field.
        /// </summary>
        private int id;

        /// <summary>
        /// Enabled field.
        /// </summary>
        private bool enabled;

        /// <summary>
        /// Title field.
        /// </summary>
        private string title = string.Empty;

        /// <summary>
        /// Description field.
        /// </summary>
        private string description = string.Empty;

        /// <summary>
        /// Directory field.
        /// </summary>
        private string directory = string.Empty;
    }
}
