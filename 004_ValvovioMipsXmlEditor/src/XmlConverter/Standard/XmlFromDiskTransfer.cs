/*
 * Holds the transfer settings for the XmlFromDisk type and adds an identifier string and a PDF
 * requirement flag, both marked IniProperty.
 */
using System.Xml;
using System.Diagnostics;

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

        /// <summary>
        /// Unlike the email settings, this property accepts null. It stays null until set.
        /// </summary>
        [IniProperty]
        public string FinvoiceIdentifier
        {
            [DebuggerStepThrough]
            get { return _finvoiceIdentifier; }
            [DebuggerStepThrough]
            set { _finvoiceIdentifier = value; }
        }

        /// <summary>
        /// False until set.
        /// </summary>
        [IniProperty]
        public bool RequirePdf { get; set; }
    }
}
