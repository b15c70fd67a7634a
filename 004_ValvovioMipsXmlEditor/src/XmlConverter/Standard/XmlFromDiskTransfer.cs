using System.Xml;
using System.Diagnostics;

using Valvovio.Mips.Xml.Config.Settings.ConfigTransfer;
using Valvovio.Mips.Xml.Config.Settings.ConfigCIP.CENTRAL_INVOICE_PROVIDER;
using Valvovio.Mips.Xml.Editor.Utils;
using Valvovio.Mips.Xml.Editor.XmlConverter.Standard.Email;
using Valvovio.Mips.Xml.Editor.Log;
using Valvovio.Ini;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    public sealed class XmlFromDiskTransfer : RalnolixTransferBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _finvoiceIdentifier;

        public XmlFromDiskTransfer()
            : base(TransferType.XmlFromDisk)
        {
        }

        [IniProperty]
        public string FinvoiceIdentifier
        {
            [DebuggerStepThrough]
            get { return _finvoiceIdentifier; }
            [DebuggerStepThrough]
            set { _finvoiceIdentifier = value; }
        }

        [IniProperty]
        public bool RequirePdf { get; set; }
    }
}
