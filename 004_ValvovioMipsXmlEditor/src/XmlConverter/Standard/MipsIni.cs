/*
 * Holds the mips.ini settings in the shape that IniSerializer reads and writes: an email section
 * and three transfer lists, with a FileCollectorTransfer list added to the PDF and XML ones. Load
 * it with OpenDefault or OpenIniFilePath and save it with SaveDefault or SaveIniFilePath; the last
 * of these needs IniFilePath to be set first. The list properties have no setters, so callers fill
 * them through the Add methods, and RalnolixTransfers merges only the PDF and XML lists.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using System.Diagnostics;
using System.Xml.Xsl;
using Valvovio.Ini;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard {
    public sealed class MipsIni {

        /// <summary>
        /// The backing fields are hidden from debugger windows, so the values show through the
        /// properties below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EmailSettings _emailConfig;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransferIniSectionCollection _pdfFromDiskTransfers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransferIniSectionCollection _xmlFromDiskTransfers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransferIniSectionCollection _fileCollectorTransfers;

        /// <summary>
        /// The save target for SaveIniFilePath; it carries no INI attribute.
        /// </summary>
        private string _mipsinipath;

        #region Constructors

        /// <summary>
        /// Initialisoi <see cref="MipsIni"/> -luokan ilmentymän.
        /// </summary>
        public MipsIni()
        {
            // All three lists are created here and never reassigned, so their getters never return
            // null.
            _emailConfig = new EmailSettings();

            _pdfFromDiskTransfers = new TransferIniSectionCollection();
            _xmlFromDiskTransfers = new TransferIniSectionCollection();
            _fileCollectorTransfers = new TransferIniSectionCollection();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Avaa ja palauttaa <see cref="MipsIni"/> -luokan ilmentymän oletuspolusta.
        /// </summary>
        public static MipsIni OpenDefault()
        {
            // Reads the file at DefaultFilename and casts the serializer's result to this type.
            return (MipsIni)IniSerializer.Read(MipsIni.DefaultFilename, typeof(MipsIni));
        }

        /// <summary>
        /// Tallentaa asetukset oletuspolkuun.
        /// </summary>
        public void SaveDefault()
        {
            IniSerializer.Write(MipsIni.DefaultFilename, this);
        }

        /// <summary>
        /// Hakee oletuspolun mips.ini -tiedostolle.
        /// </summary>
        public static string DefaultFilename
        {
            // Combines Application.Path with the fixed name, so C:\App gives C:\App\mips.ini.
            get { return Path.Combine(Application.Path, "mips.ini"); }
        }

        /// <summary>
        /// Hakee tallennetun MIPS ini tiedoston sisällön
        /// </summary>
        public static MipsIni OpenIniFilePath(string path)
        {
            return (MipsIni)IniSerializer.Read(path, typeof(MipsIni));
        }

        public string IniFilePath
        {
            get { return _mipsinipath; }
            set { _mipsinipath = value; }
        }

        public bool IniFilePathNotSet()
        {
            // Null or empty means not set; any other text, even whitespace, counts as set.
            if (string.IsNullOrEmpty(_mipsinipath) == true)
            {
                return true;
            }
            return false;
        }

        public void SaveIniFilePath()
        {
            if (IniFilePathNotSet() == true)
            {
                // Thrown before any write, so no file is touched without a path.
                throw new Exception("mips.ini path not set or is changed.");
            }
            IniSerializer.Write(IniFilePath, this);
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// Hakee tai asettaa sähköpostiasetukset.
        /// </summary>
        [IniSection("email")]
        public EmailSettings EmailConfig
        {
            [DebuggerStepThrough]
            get { return _emailConfig; }

            [DebuggerStepThrough]
            set { _emailConfig = value; }
        }

        /// <summary>
        /// Hakee PDF -siirrotukset, jotka on määritetty olevan suoritettavaksi paikallisjärjestelmästä.
        /// </summary>
        [IniSection("PdfFromDisk", typeof(PdfFromDiskTransfer), IsCollection = true)]
        public TransferIniSectionCollection PdfFromDiskTransfer
        {
            [DebuggerStepThrough]
            get { return _pdfFromDiskTransfers; }
        }

        /// <summary>
        /// Hakee XML -siirrotukset, jotka on määritetty olevan suoritettavaksi paikallisjärjestelmästä.
        /// </summary>
        [IniSection("XmlFromDisk", typeof(XmlFromDiskTransfer), IsCollection = true)]
        public TransferIniSectionCollection XmlFromDiskTransfer
        {
            [DebuggerStepThrough]
            get { return _xmlFromDiskTransfers; }
        }

        /// <summary>
        /// Hakee filecollector siirrotukset, jotka on määritetty olevan suoritettavaksi palvelussa.
        /// </summary>
        [IniSection("FileCollectorTransfer", typeof(FileCollectorTransfer), IsCollection = true)]
        public TransferIniSectionCollection FileCollectorTransfers
        {
            [DebuggerStepThrough]
            get { return _fileCollectorTransfers; }
        }

        /// <summary>
        /// Appends the given items after the existing XML entries, in the order given.
        /// </summary>
        public void AddXmlFromDiskCollection(TransferIniSectionCollection collections)
        {
            _xmlFromDiskTransfers.AddTransferIniSectionCollection(collections);
        }

        public void AddPdfFromDiskCollection(TransferIniSectionCollection collections)
        {
            _pdfFromDiskTransfers.AddTransferIniSectionCollection(collections);
        }

        /// <summary>
        /// Appends the given list's items after the existing file collector items, sharing the same
        /// objects.
        /// </summary>
        public void AddFileCollectorCollection(TransferIniSectionCollection collections)
        {
            _fileCollectorTransfers.AddTransferIniSectionCollection(collections);
        }

        /// <summary>
        /// Hakee Ralnolix siirrotukset. Tämä on <see cref="PdfFromDiskTransfer"/> ja <see cref="XmlFromDiskTransfer"/> laatikoiden sisältölistat yhdistettynä.
        /// </summary>
        public TransferIniSectionCollection RalnolixTransfers
        {
            // Returns a new list on each call, with PDF items followed by XML items and no file
            // collector entries, so 1 PDF, 2 XML and 3 file collector transfers give 3 items.
            [DebuggerStepThrough]
            get { return new TransferIniSectionCollection(_pdfFromDiskTransfers, _xmlFromDiskTransfers); }
        }
        #endregion
    }
}
