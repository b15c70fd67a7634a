/*
 * Shared FTP connection settings for transfers, read from and written to XML: server, port, user,
 * password, and the IsSecured and UseBinaryMode flags. The port setter enforces the Globals port
 * range. Two static helpers encrypt a clear-text password and decrypt it again with the AES
 * wrapper. Both helpers use the same static key and IV, so output of EncryptPassword can be passed
 * back into DecryptPassword. CreateFtpClient builds a client from the current property values.
 */
using System;
using System.Xml.Serialization;
using Valvovio.Net.Ftp;
using System.Security.Cryptography;
using Valvovio.Mips.Xml.Config.Security.Cryptography;
using Valvovio.Net;

namespace Valvovio.Mips.Xml.Config.Transfers
{
    public abstract class FtpTransferBase : TransferBase
    {
        /// <summary>
        /// The key and IV are created once per process and shared by every encrypt and decrypt
        /// call. Changing either one makes passwords that were stored earlier impossible to
        /// decrypt.
        /// </summary>
        private static readonly byte[] _key = new byte[32];

        private static readonly byte[] _IV = new byte[16];

        protected FtpTransferBase(TransferType transferType)
            : base(transferType)
        {
        }

        /// <summary>
        /// Written as an attribute of the transfer element, while the other connection settings are
        /// child elements.
        /// </summary>
        [XmlAttribute(DataType = "boolean", AttributeName = "IsSecured")]
        public bool IsSecured
        {
            get
            {
                return isSecured;
            }
            set
            {
                isSecured = value;
            }
        }

        [XmlElement(DataType = "boolean", ElementName = "UseBinaryMode")]
        public bool UseBinaryMode
        {
            get
            {
                return this.useBinaryMode;
            }
            set
            {
                this.useBinaryMode = value;
            }
        }

        [XmlElement(DataType = "string", ElementName = "FtpServer")]
        public string FtpServer
        {
            get
            {
                return ftpServer;
            }
            set
            {
                ftpServer = value;
            }
        }

        [XmlElement(DataType = "int", ElementName = "FtpPort")]
        public int FtpPort
        {
            get
            {
                return ftpPort;
            }
            set
            {
                // XmlSerializer assigns through this setter, so an FtpPort outside the range makes
                // loading fail instead of keeping the default.
                if (value < Globals.MIN_FTP_PORT || value > Globals.MAX_FTP_PORT)
                {
                    throw new ArgumentOutOfRangeException(value.ToString(), "Ftp Port Out Of Range");
                }
                ftpPort = value;
            }
        }

        /// <summary>
        /// FtpUser and FtpPassword carry no Xml attributes, so XmlSerializer writes them as
        /// elements named after the properties.
        /// </summary>
        public string FtpUser
        {
            get
            {
                return ftpUser;
            }
            set
            {
                ftpUser = value;
            }
        }

        public string FtpPassword
        {
            get
            {
                return ftpPassword;
            }
            set
            {
                ftpPassword = value;
            }
        }
        /// <summary>
        /// Creates a new client on every call from the current server, port, user and password
        /// values. No client is cached here.
        /// </summary>
        public FtpClient CreateFtpClient()
        {
            return new FtpClient(this.FtpServer,this.FtpPort,this.FtpUser,ftpPassword);
        }

        private bool isSecured;
        private bool useBinaryMode;
        private string ftpServer = string.Empty;
        private int ftpPort = Globals.DEFAULT_FTP_PORT;
        private string ftpUser = string.Empty;
        private string ftpPassword = string.Empty;

        /// <summary>
        /// Any exception from the AES wrapper is rethrown as InvalidOperationException with the
        /// original as its inner exception, so callers can catch that one type.
        /// </summary>
        public static string DecryptPassword(string password)
        {
            using (AES crypt = new AES(_key, _IV))
            {

                try
                {
                    return crypt.DecryptString(password);
                }
                catch (Exception ex) //this can also be a memory error or ... we need to know that
                {
                    throw new InvalidOperationException("Failed to decrypt password: " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Both null and empty input throw ArgumentNullException. The returned string is the form
        /// DecryptPassword accepts.
        /// </summary>
        public static string EncryptPassword(string clearPassword)
        {
            if (string.IsNullOrEmpty(clearPassword))
                throw new ArgumentNullException("clearPassword");

            using (AES crypt = new AES(_key, _IV))
            {
                return crypt.EncryptString(clearPassword);
            }
        }

    }

}
