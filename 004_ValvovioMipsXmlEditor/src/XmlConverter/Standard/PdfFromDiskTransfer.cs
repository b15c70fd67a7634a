namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    using Valvovio.Ini;
    using System;
    using System.Diagnostics;

    public sealed class PdfFromDiskTransfer : RalnolixTransferBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _districtInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid _transferKey = new Guid();
        
        public PdfFromDiskTransfer() : base(Valvovio.Mips.Xml.Editor.XmlConverter.Standard.TransferType.PdfFromDisk)
        {
            this._transferKey = Guid.Empty;
        }

        [IniProperty]
        public Guid TransferKey
        {
            [DebuggerStepThrough]
            get
            {
                return this._transferKey;
            }
            [DebuggerStepThrough]
            set
            {
                this._transferKey = value;
            }
        }

        [IniProperty]
        public string DistrictInfo
        {
            [DebuggerStepThrough]
            get
            {
                return this._districtInfo;
            }
            [DebuggerStepThrough]
            set
            {
                this._districtInfo = value;
            }
        }
    }
}
