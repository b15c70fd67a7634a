/*
 * A PDF transfer entry that fixes its transfer type as PdfFromDisk in the base and adds a key and
 * three switches, which IniSerializer reads and writes through IniProperty.
 */
using System;
using Valvovio.Ini;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Original
{
    public sealed class PdfFromDiskTransfer : RalnolixTransferBase
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Guid _transferKey;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _barcodeDetection;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _ocr;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _requireMetadata;
        
        /// <summary>
        /// Passes PdfFromDisk to the base, which accepts it because it is a defined value other
        /// than None.
        /// </summary>
        public PdfFromDiskTransfer() : base(TransferType.PdfFromDisk)
        {
            // The key starts as Guid.Empty, and the three flags keep their default of false until
            // the INI or other code sets them.
            _transferKey = Guid.Empty;
        }

        /// <summary>
        /// IniProperty marks each public property here for the INI serializer; the setters store
        /// values without any check.
        /// </summary>
        [IniProperty]
        public Guid TransferKey
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _transferKey; }

            [System.Diagnostics.DebuggerStepThrough]
            set { _transferKey = value; }
        }

        [IniProperty]
        public bool BarcodeDetection
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _barcodeDetection; }

            [System.Diagnostics.DebuggerStepThrough]
            set { _barcodeDetection = value; }
        }

        [IniProperty]
        public bool Ocr
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _ocr; }

            [System.Diagnostics.DebuggerStepThrough]
            set { _ocr = value; }
        }

        [IniProperty]
        public bool RequireMetadata
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _requireMetadata; }

            [System.Diagnostics.DebuggerStepThrough]
            set { _requireMetadata = value; }
        }
    }
}
