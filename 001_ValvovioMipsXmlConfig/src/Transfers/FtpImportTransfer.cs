/*
 * Holds the settings of an FTP import transfer as XML-serializable properties: a remote folder
 * name, two local folder names and two file extensions. The constructor fixes the transfer type to
 * FtpImport. Server, port, credentials and flags come from FtpTransferBase.
 */
using System;
using System.Xml.Serialization;
using Valvovio.Net.Ftp;
using Valvovio.Net;

namespace Valvovio.Mips.Xml.Config.Transfers
{
    /// <summary>
    /// Class that wraps data about ftp transfer to import.
    /// </summary>
    [Serializable()]
    public sealed class FtpImportTransfer : FtpTransferBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FtpImportTransfer()
            : base(TransferType.FtpImport)
        {
        }

        /// <summary>
        /// The ElementName values keep the XML element names fixed even if the properties are
        /// renamed.
        /// </summary>
        [XmlElement(DataType = "string", ElementName = "FinvoiceImportFolder")]
        public string FinvoiceImportFolder
        {
            get { return finvoiceImportFolder; }
            set { finvoiceImportFolder = value; }
        }

        [XmlElement(DataType = "string", ElementName = "ScannedImportFolder")]
        public string ScannedImportFolder
        {
            get { return scannedImportFolder; }
            set { scannedImportFolder = value; }
        }

        [XmlElement(DataType = "string", ElementName = "FromFtpFolder")]
        public string FromFtpFolder
        {
            get { return fromFtpFolder; }
            set { fromFtpFolder = value; }
        }

        /// <summary>
        /// The XML names (FileExtensionPrimary, FileExtensionSecondary) differ from the property
        /// names. A config file must use the XML names.
        /// </summary>
        [XmlElement(DataType = "string", ElementName = "FileExtensionPrimary")]
        public string FileExtPrimary { get { return fileExtPrimary; } set { fileExtPrimary = value; } }
        [XmlElement(DataType = "string", ElementName = "FileExtensionSecondary")]
        public string FileExtSecondary { get { return fileExtSecondary; } set { fileExtSecondary = value; } }

        /// <summary>
        /// XmlSerializer creates the object through the parameterless constructor and only sets
        /// elements that are present. These initial values therefore stay in effect for any element
        /// missing from the file. For example, with no FromFtpFolder element the value is "inbox".
        /// Extensions are stored without a leading dot.
        /// </summary>
        private string finvoiceImportFolder = "Finvoice";
        private string scannedImportFolder = "Scanned";
        private string fromFtpFolder = "inbox";
        private string fileExtPrimary = "xml";
        private string fileExtSecondary = "pdf";
    }
}
