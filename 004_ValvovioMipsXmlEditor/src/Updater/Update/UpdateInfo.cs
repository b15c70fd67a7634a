/*
 * Holds one update description that XmlSerializer reads or writes, together with local install
 * data that is never serialized. The enum and Version values are XmlIgnore and travel through
 * string surrogate properties, and the Order attributes fix the elements as 1 to 8.
 * FullDownloadPath joins DownloadUrl and FileName with no separator, so DownloadUrl must end with
 * one.
 */
using System;
using System.Xml.Serialization;
using static Valvovio.Mips.Xml.Config.Globals;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.Updater.Download;

namespace Valvovio.Mips.Xml.Editor.Updater.Update
{
    [Serializable()]
    public class UpdateInfo : IDownloadResponse 
    {
        //Xml file info.
        [XmlIgnore()] public ServiceName SoftwareName { get; set; }
        [XmlIgnore()] public Version LatestVersion { get; set; }

        /// <summary>
        /// [Serialized] [XmlElement(Order = 1)]
        /// </summary>
        [XmlElement(DataType = "string", Order = 1, ElementName = "SoftwareName")]
        public string SoftwareNameString  
        {
            get { return SoftwareName.ToString(); }
            // Deserialization sets the enum through this setter, so the element text must be a
            // value that GetEnumServiceName accepts.
            set { SoftwareName = GlobalsUtility.GetEnumServiceName(value); }
        }
        /// <summary>
        /// [Serialized] [XmlElement(Order = 2)]
        /// </summary>
        [XmlElement(DataType = "string", Order = 2, ElementName = "LatestVersion")]
        public string LatestVersionString 
        {
            get
            {
                // Writes an empty element when no version is set, instead of failing on null.
                if (LatestVersion != null)
                {
                    return LatestVersion.ToString();
                }
                return string.Empty;
            }
            set 
            {
                // Version(string) throws on null, empty or malformed text, and the catch turns all
                // of these into 0.0; for example, "1.4.2" gives 1.4.2, but "abc" gives 0.0.
                try
                {
                    LatestVersion = new Version(value);
                }
                catch { LatestVersion = new Version(); }
            }
        }
        /// <summary>
        /// [Serialized] [XmlElement(Order = 3)]
        /// </summary>
        [XmlElement(DataType = "date", Order = 3, ElementName = "PublishedDate")]
        public DateTime PublishedDate { get; set; }
        /// <summary>
        /// [Serialized] [XmlElement(Order = 4)]
        /// </summary>
        [XmlElement(DataType = "string", Order = 4, ElementName = "DownloadUrl")]
        public string DownloadUrl { get; set; }
        /// <summary>
        /// [Serialized] [XmlElement(Order = 5)]
        /// </summary>
        [XmlElement(DataType = "string", Order = 5, ElementName = "FileName")]
        public string FileName { get; set; }
        /// <summary>
        /// [Serialized] [XmlElement(Order = 6)]
        /// </summary>
        [XmlElement(DataType = "string", Order = 6, ElementName = "InstallFolder")]
        public string InstallFolder { get; set; }
        /// <summary>
        /// [Serialized] [XmlElement(Order = 7)]
        /// </summary>
        [XmlElement(DataType = "long", Order = 7, ElementName = "FileSize")]
        public long FileSize { get; set; }
        /// <summary>
        /// [Serialized] [XmlElement(Order = 8)]
        /// </summary>
        [XmlElement(DataType = "string", Order = 8, ElementName = "Md5")]
        public string Md5 { get; set; }

        //Computer info.
        [XmlIgnore()] public Version InstalledVersion { get; set; }
        /// <summary>
        /// These two describe the copy on this computer and are XmlIgnore, so they never come from
        /// the XML.
        /// </summary>
        [XmlIgnore()] public string InstalledPath { get; set; }

        //Full path.
        [XmlIgnore()] public string FullDownloadPath { [System.Diagnostics.DebuggerStepThrough] get { return DownloadUrl + FileName; } }

        /// <summary>
        /// Uses plain concatenation, so a null LatestVersion leaves nothing after "v"; the date
        /// uses the current culture's short format.
        /// </summary>
        public override string ToString()
        {
            return SoftwareName.ToString() + " v" + LatestVersion + " (" + PublishedDate.ToShortDateString() + ")";
        }

        //Form view list index.
        [XmlIgnore()]
        public int Index { get; set; }
       
    }
}
