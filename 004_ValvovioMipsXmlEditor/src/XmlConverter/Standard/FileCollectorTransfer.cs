/*
 * Holds the settings of a file collector transfer and registers itself with TransferBase as
 * TransferType.FileCollector. Each public property carries an IniProperty attribute with its key
 * name and reads or writes a private backing field that starts with a fixed initial value. String
 * setters reject null with ArgumentNullException but accept any other text, including empty
 * strings. SendMode accepts only -1 to 2, and UseMapping accepts any value. The backing fields are
 * hidden from the debugger, so only the properties show there.
 */
using System;
using System.Diagnostics;
using Valvovio.Ini;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    /// <summary>
    /// Represents a file collector transfer configuration.
    /// </summary>
    public sealed class FileCollectorTransfer : TransferBase
    {

        #region Fields

        /// <summary>
        /// DebuggerBrowsableState.Never keeps this field out of the debugger's variable views, and
        /// the same attribute does this for every field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private bool _useMapping = false; // false

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _targetFolder = "Example target";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _attachmentsDirectory = @"D:\Example\att";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _logDirectory = @"D:\Example";

        /// <summary>
        /// Starts at -1, the lowest value the SendMode setter accepts.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int _sendMode = -1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _fileExtension = "Example abc";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _domainUser = @"Example domain\user";

        /// <summary>
        /// Stored and returned exactly as given, with no encoding.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _password = @"password";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _driveletter = @"Q";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Valvovio.Mips.Xml.Editor.XmlConverter.Standard.FileCollectorTransfer"/>
        /// class.
        /// </summary>
        public FileCollectorTransfer()
            : base(TransferType.FileCollector)
        {
        }

        #endregion

        /// <summary>
        /// Gets or sets the target folder for the transfer.
        /// </summary>
        [IniProperty("TargetFolder")]
        public string TargetFolder
        {
            get
            {
                return this._targetFolder;
            }
            set
            {
                // Null is rejected, but an empty string is accepted and stored.
                if (value == null)
                    throw new ArgumentNullException("TargetFolder");
                this._targetFolder = value;
            }
        }

        
        /// <summary>
        /// Gets or sets the attachments directory for the transfer.
        /// </summary>
        [IniProperty("AttachmentsDirectory")]
        public string AttachmentsDirectory
        {
            get
            {
                return this._attachmentsDirectory;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("AttachmentsDirectory");
                this._attachmentsDirectory = value;
            }
        }


        /// <summary>
        /// Gets or sets the log directory for the transfer.
        /// </summary>
        [IniProperty("LogDirectory")]
        public string LogDirectory
        {
            get
            {
                return this._logDirectory;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("LogDirectory");
                this._logDirectory = value;
            }
        }

        [IniProperty("SendMode")]
        public int SendMode
        {
            get
            {
                return this._sendMode;
            }
            set
            {
                // The check allows only -1, 0, 1 and 2; for example 3 or -2 throw and leave the
                // old value in place. Here "SendMode" is passed as the exception message, not as a
                // parameter name.
                if (value > -2 && value <= 2)                    
                    this._sendMode = value;
                else
                    throw new ArgumentException("SendMode");
            }
        }

        /// <summary>
        /// Gets or sets the FileExtension for the transfered files and directory
        /// </summary>
        [IniProperty("FileExtension")]
        public string FileExtension
        {
            get
            {
                return this._fileExtension;
            }
            set
            {
                // The form is not checked, so "abc", ".abc" and "" are all accepted.
                if (value == null)
                    throw new ArgumentNullException("FileExtension");
                this._fileExtension = value;
            }
        }



        /// <summary>
        /// Gets or sets the format mode of the transfered files.
        /// </summary>
        [IniProperty("UseMapping")]
        public bool UseMapping
        {
            get
            {
                return this._useMapping;
            }
            set
            {
                // Any value is accepted; the field starts as false.
                this._useMapping = value;
            }
        }

        /// <summary>
        /// Gets or sets the domain and username for the remote directory.
        /// </summary>
        [IniProperty("DomainUser")]
        public string DomainUser
        {
            get
            {
                return this._domainUser;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("DomainUser");
                this._domainUser = value;
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        [IniProperty("Password")]
        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("Password");
                this._password = value;
            }
        }

        /// <summary>
        /// Gets or sets Driveletter
        /// </summary>
        [IniProperty("Driveletter")]
        public string Driveletter
        {
            get
            {
                return this._driveletter;
            }
            set
            {
                // Any non-null string passes, so "" or "QQ" is stored unchanged as the drive
                // letter.
                if (value == null)
                    throw new ArgumentNullException("Driveletter");
                this._driveletter = value;
            }
        }


    }
}
