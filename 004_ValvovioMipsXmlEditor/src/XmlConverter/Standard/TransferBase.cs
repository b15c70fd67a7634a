namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    using Valvovio.Ini;
    using System;
    using System.Diagnostics;

    public abstract class TransferBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransferType _transferType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _enabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _directory;

        protected TransferBase(TransferType transferType)
        {
            if (!Enum.IsDefined(typeof(TransferType), transferType) || (transferType == TransferType.None))
            {
                throw new ArgumentNullException("transferType");
            }
            this._transferType = transferType;
        }

        public TransferType TransferType
        {
            [DebuggerStepThrough]
            get
            {
                return this._transferType;
            }
        }

        [IniProperty]
        public bool Enabled
        {
            [DebuggerStepThrough]
            get
            {
                return this._enabled;
            }
            [DebuggerStepThrough]
            set
            {
                this._enabled = value;
            }
        }

        [IniProperty]
        public string Title
        {
            [DebuggerStepThrough]
            get
            {
                return this._title;
            }
            [DebuggerStepThrough]
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this._title = value;
            }
        }

        [IniProperty]
        public string Directory
        {
            [DebuggerStepThrough]
            get
            {
                return this._directory;
            }
            [DebuggerStepThrough]
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this._directory = value;
            }
        }
    }
}
