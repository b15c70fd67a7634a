namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    using Valvovio.Ini;
    using System;
    using System.Diagnostics;

    public abstract class RalnolixTransferBase : TransferBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Uri _ralnolixUrl;

        protected RalnolixTransferBase(TransferType transferType) : base(transferType)
        {
        }

        [IniProperty]
        public Uri RalnolixUrl
        {
            [DebuggerStepThrough]
            get
            {
                return this._ralnolixUrl;
            }
            [DebuggerStepThrough]
            set
            {
                this._ralnolixUrl = value;
            }
        }
    }
}
