/*
 * An XML transfer entry that fixes its type as XmlFromDisk in the base and adds one identifier
 * text stored in the INI.
 */
using Valvovio.Ini;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Original
{
    public sealed class XmlFromDiskTransfer : RalnolixTransferBase
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _finvoiceIdentifier;
        
        public XmlFromDiskTransfer() : base(TransferType.XmlFromDisk)
        {
            // Starts empty; the setter accepts null without a check.
            _finvoiceIdentifier = string.Empty;
        }

        [IniProperty]
        public string FinvoiceIdentifier
        {
            get { return _finvoiceIdentifier; }
            set { _finvoiceIdentifier = value; }
        }
    }
}
