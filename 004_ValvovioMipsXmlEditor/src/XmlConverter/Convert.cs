/*
 * Converts an INI configuration into a MipsXml document and saves it as XML beside the source,
 * logging each step through System.Diagnostics.Trace into a file. The constructor replaces all
 * global Trace listeners with one that writes to the log file, so the object must be disposed
 * after use to release the file and clear the listeners again. From takes the given format version
 * or detects it from the INI text, then loads the INI with the matching reader. It then fills the
 * shared xmlFile field through one of the startingFrom methods, and Savefile writes that field
 * out. Exceptions are logged rather than passed to the caller.
 */
using System;
using Valvovio.Mips.Xml.Config;
using System.IO;
using System.Diagnostics;
using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Mips.Xml.Config.Transfers;

namespace Valvovio.Mips.Xml.Editor.XmlConverter
{
    class Convert : IDisposable
    {
        /// <summary>
        /// Log file stream opened by Init and closed on dispose; the listener below writes into it.
        /// </summary>
        private Stream logfile;
        /// <summary>
        /// Trace listener on that stream; while this object lives it is the only registered
        /// listener.
        /// </summary>
        private TextWriterTraceListener listener;
        /// <summary>
        /// Rebuilt by each startingFrom method and read by Savefile, so a conversion method must
        /// run before Savefile.
        /// </summary>
        MipsXml xmlFile = null;

        /// <summary>
        /// Every Convert takes over the process-wide Trace output until it is disposed, so creating
        /// a second one clears the first one's listener.
        /// </summary>
        public Convert(string logfilename)
        {
            this.Init(logfilename);
        }

        private void Init(string logfilename)
        {
            // Clear all the listeners, including the default one and set up our own listener
            Trace.Listeners.Clear();
            // File.Create truncates an existing log, so each converter starts the log anew; an
            // empty or invalid path throws here, out of the constructor.
            this.logfile = File.Create(logfilename);
            listener = new TextWriterTraceListener(this.logfile);
            listener.Name = "XmlConverter";
            Trace.Listeners.Add(listener);
            // AutoFlush writes each trace line to the file at once, so the log holds everything
            // traced so far even before dispose.
            Trace.AutoFlush = true;
        }

        public void TryDefaults(string filename = "mips.ini")
        {
            try
            {
                if (File.Exists(filename))
                {

                    // The detected version is only traced here, when one is found, and does not
                    // choose the reader.
                    DetermineVersion(filename);

                    // The INI comes from Original.MipsIni.OpenDefault rather than from filename
                    // and is converted as the 1.6 format; filename only decides where the XML is
                    // saved.
                    Original.MipsIni ini = Original.MipsIni.OpenDefault();
                    startingFrom160ToXml(ini);
                    Savefile(filename);
                }
                else
                {
                    // The missing file is reported as a trace error by the catch below, not to the
                    // caller.
                    throw new FileNotFoundException(filename);
                }
            }
            catch (Exception ex)
            {
                // Skips tracing when no listener is registered, as after Dispose has cleared them.
                if (Trace.Listeners.Count > 0)
                {
                    Trace.TraceError(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Returns true only after a file was written, with savefilename set to its path. On a
        /// missing file, an undetected version or an exception thrown here, it logs the error and
        /// returns false with savefilename empty. Errors inside the startingFrom methods end here
        /// too, so no partial file is written.
        /// </summary>
        public bool From(string filename, Version version, out string savefilename)
        {
            bool result = false;
            savefilename = string.Empty;
            try
            {
                Version useThisVersion = null;
                if (File.Exists(filename))
                {
                    if (version == null)
                    {
                        useThisVersion = DetermineVersion(filename);
                    }
                    else
                    {
                        useThisVersion = version;
                    }

                    if (useThisVersion != null)
                    {
                        // Only a version whose string form is exactly "1.7.0" selects the Standard
                        // reader; every other version, including 1.6.0 or a Version parsed from
                        // "1.7", uses the Original reader.
                        if (useThisVersion.ToString().Equals("1.7.0"))
                        {
                            Standard.MipsIni ini = Standard.MipsIni.OpenIniFilePath(filename);
                            Trace.TraceInformation("File used is : '" + filename + "' in 'Standard' -version : " + useThisVersion.ToString());
                            startingFrom170ToXml(ini);
                            // Savefile must follow the conversion because it writes the xmlFile
                            // field that startingFrom170ToXml has just rebuilt.
                            savefilename = Savefile(filename);
                            result = true;
                            ini = null;
                        }
                        else
                        {
                            Original.MipsIni ini = Original.MipsIni.OpenIniFilePath(filename);
                            Trace.TraceInformation("File used is : '" + filename + "' in 'Original' -version : " + useThisVersion.ToString());
                            startingFrom160ToXml(ini);
                            savefilename = Savefile(filename);
                            result = true;
                            ini = null;
                        }
                    }
                    else
                    {
                        // Reached when DetermineVersion finds none of its markers; the catch logs
                        // this and From returns false.
                        throw new ArgumentException("Could not determine version..");
                    }
                }
                else
                {
                    throw new FileNotFoundException(filename);
                }
            }
            catch (Exception ex)
            {
                if (Trace.Listeners.Count > 0)
                {
                    Trace.TraceError(ex.ToString());
                }
            }
            return result;
        }

        private string Savefile(string filename)
        {
            // For example, C:\data\mips.ini becomes C:\data\mips.xml.
            string savefilename = Path.ChangeExtension(filename, ".xml");
            if (File.Exists(savefilename))
            {
                string addstring = Path.GetFileNameWithoutExtension(savefilename);
                // If that name already exists, an underscore and the current DateTime ticks are
                // added to the bare file name, as in mips_<ticks>.xml, so an earlier result is not
                // overwritten.
                addstring = addstring + "_" + DateTime.Now.Ticks.ToString();
                savefilename = Path.Combine(Path.GetDirectoryName(savefilename), addstring + ".xml");
            }
            // Each startingFrom method assigns xmlFile first, so after one has run the field is
            // set here.
            xmlFile.SaveAs(savefilename);
            Trace.TraceInformation("Saved as : " + savefilename);
            return savefilename;
        }

        private Version DetermineVersion(string filename)
        {
            Version version = null;
            string ini = File.ReadAllText(filename);
            // Both the text and each marker are lowered, so matching ignores case. A file with a
            // ProcessingSettings section gives 1.7.0. A file with only an ocr key gives 1.6.0. A
            // file with none of the markers gives null.
            ini = ini.ToLower();
            string barcode = "barcodedetection";
            string requiremetadata = "requireMetadata";
            string ocr = "Ocr";
            string processingsettings = "ProcessingSettings";

            // if the ini contains ProcessingSettings then it is surely 1.7
            if (ini.Contains(processingsettings.ToLower()))
            {
                // This early return skips the trace line below, so a 1.7 detection is not logged
                // here; From logs the version it uses anyway.
                return version = new Version(1, 7, 0);
            }

            // Checked only when no 1.7 marker exists; any one of the three markers, anywhere in
            // the text, is enough.
            if (ini.Contains(barcode.ToLower()) || ini.Contains(requiremetadata.ToLower()) || ini.Contains(ocr.ToLower()))
            {
                version = new Version(1, 6, 0);
            }

            if (version != null)
            {
                Trace.TraceInformation("Version determined as : " + version.ToString());
            }
            return version;
        }

        /// <summary>
        /// Turns placeholder values into null. A null or empty value gives null, leading whitespace
        /// is trimmed, and any value containing "Example" (case-sensitive) gives null. So "  D:\in"
        /// gives "D:\in" and "Example: D:\in" gives null.
        /// </summary>
        private string removeExample(string test)
        {
            if (!string.IsNullOrEmpty(test))
            {
                test = test.TrimStart();
                if (test.StartsWith("Example") || test.Contains("Example"))
                {
                    return null;
                }
                return test;
            }
            return null;
        }

        /// <summary>
        /// Converts a standardini file to a xml file. Doesnt use the defaults.
        /// </summary>
        /// <param name="ini"></param>
        private void startingFrom170ToXml(Standard.MipsIni ini)
        {
            // A new document on each call, so repeated conversions on one Convert object never
            // mix transfers.
            xmlFile = new MipsXml();

            //Add email settings
            EmailSettings xmlsettings = new EmailSettings();
            Standard.EmailSettings settings = ini.EmailConfig;
            xmlsettings.Enabled = settings.Enabled;
            xmlsettings.Sender = settings.Sender;
            xmlsettings.SmtpServer = settings.SmtpServer;
            // Ignore receivers
            xmlsettings.Subject = settings.Subject;

            xmlFile.EmailSettings = xmlsettings;

            //Set Transfers: DigitalInvoice
            int statisticsTotal = ini.RalnolixTransfers.Count;
            int statisticsXmlFromDisk = 0;
            // RalnolixTransfers holds mixed transfer types, and each pass picks one type with as
            // and skips the rest. So in the XML all XML transfers come before the PDF ones,
            // whatever their order in the INI.
            foreach (var item in ini.RalnolixTransfers)
            {
                var fromdisk = item as Standard.XmlFromDiskTransfer;
                if (fromdisk != null)
                {
                    statisticsXmlFromDisk++;
                    Trace.TraceInformation(fromdisk.Title);
                    FinvoiceXmlTransfer transfer = new FinvoiceXmlTransfer();
                    // Every string goes through removeExample, so placeholder values reach the
                    // XML as nulls.
                    transfer.Directory = removeExample(fromdisk.Directory);
                    transfer.Enabled = fromdisk.Enabled;
                    // A null RalnolixUrl throws at ToString, which ends the conversion in From
                    // with no file written.
                    transfer.ServerUrl = removeExample(fromdisk.RalnolixUrl.ToString());
                    transfer.FinvoiceIdentifier = removeExample(fromdisk.FinvoiceIdentifier);
                    transfer.Title = removeExample(fromdisk.Title);
                    transfer.Description = null;
                    transfer.RequirePdf = fromdisk.RequirePdf;
                    xmlFile.Add(transfer);
                }
            }

            //Set Transfers: ScannedPdf
            int statisticsPdfFromDisk = 0;
            foreach (var item in ini.RalnolixTransfers)
            {
                var fromdisk = item as Standard.PdfFromDiskTransfer;
                if (fromdisk != null)
                {
                    statisticsPdfFromDisk++;
                    Trace.TraceInformation(fromdisk.Title);
                    ScannedPdfTransfer transfer = new ScannedPdfTransfer();
                    transfer.Directory = removeExample(fromdisk.Directory);
                    transfer.DistrictInfo = removeExample(fromdisk.DistrictInfo);
                    transfer.Enabled = fromdisk.Enabled;
                    transfer.ServerUrl = removeExample(fromdisk.RalnolixUrl.ToString());
                    transfer.Title = removeExample(fromdisk.Title);
                    transfer.TransferKey = fromdisk.TransferKey;
                    xmlFile.Add(transfer);
                }
            }

            //Set Transfers: FileCollectorTransfers
            int statisticsFileCollectorsFromDisk = 0;
            // File collectors come from their own list, which only the 1.7 reader provides.
            foreach (var item in ini.FileCollectorTransfers)
            {
                var fromdisk = item as Standard.FileCollectorTransfer;
                if (fromdisk != null)
                {
                    statisticsFileCollectorsFromDisk++;
                    Trace.TraceInformation(fromdisk.Title);
                    FileCollectorTransfer transfer = new FileCollectorTransfer();

                    transfer.AttachmentsDirectory = removeExample(fromdisk.AttachmentsDirectory);
                    transfer.Description = null;
                    transfer.Directory = removeExample(fromdisk.Directory);
                    transfer.DomainUser = removeExample(fromdisk.DomainUser);
                    transfer.Driveletter = fromdisk.Driveletter;
                    transfer.Enabled = fromdisk.Enabled;
                    transfer.FileExtension = removeExample(fromdisk.FileExtension);
                    transfer.LogDirectory = removeExample(fromdisk.LogDirectory);
                    transfer.Password = removeExample(fromdisk.Password);
                    // The double cast goes through the enums' numeric values, so both
                    // SendModeType enums must keep the same underlying number for each mode.
                    transfer.SendMode = (SendModeType)(Standard.SendModeType)fromdisk.SendMode;
                    transfer.TargetFolder = removeExample(fromdisk.TargetFolder);
                    transfer.Title = removeExample(fromdisk.Title);
                    transfer.UseMapping = fromdisk.UseMapping;
                    xmlFile.Add(transfer);
                }
            }


            // Total counts RalnolixTransfers alone, so Xml plus pdf equals Total only when every
            // Ralnolix transfer matched one of the two types; file collectors are counted apart.
            Trace.TraceInformation("Statistics Xml=" + statisticsXmlFromDisk +
                                    " pdf=" + statisticsPdfFromDisk +
                                    " filecollector=" + statisticsFileCollectorsFromDisk +
                                    " Total=" + statisticsTotal);
        }

        /// <summary>
        /// Converts a ini to a xml file. Doesnt use the defaults.
        /// </summary>
        /// <param name="ini"></param>
        private void startingFrom160ToXml(Original.MipsIni ini)
        {
            xmlFile = new MipsXml();

            //Add email settings
            EmailSettings xmlsettings = new EmailSettings();
            Original.EmailSettings settings = ini.EmailConfig;
            xmlsettings.Enabled = settings.Enabled;
            xmlsettings.Sender = settings.Sender;
            xmlsettings.SmtpServer = settings.SmtpServer;
            // Ignore receivers for version 1.6
            xmlsettings.Subject = settings.Subject;

            xmlFile.EmailSettings = xmlsettings;

            //Set Transfers: DigitalInvoice
            int statisticsTotal = ini.RalnolixTransfers.Count;
            int statisticsXmlFromDisk = 0;
            int statisticsPdfFromDisk = 0;

            foreach (var item in ini.RalnolixTransfers)
            {
                var fromdisk = item as Original.XmlFromDiskTransfer;
                if (fromdisk != null)
                {
                    statisticsXmlFromDisk++;
                    Trace.TraceInformation(fromdisk.Title);
                    FinvoiceXmlTransfer transfer = new FinvoiceXmlTransfer();
                    transfer.Directory = fromdisk.Directory;
                    // The 1.6 district info is kept only as text in Description, as in "Copyof
                    // districtinfo: " followed by the value.
                    transfer.Description = "Copyof districtinfo: " + fromdisk.DistrictInfo;
                    transfer.Enabled = fromdisk.Enabled;
                    transfer.ServerUrl = fromdisk.RalnolixUrl.ToString();
                    transfer.FinvoiceIdentifier = fromdisk.FinvoiceIdentifier;
                    transfer.Title = fromdisk.Title;
                    // XML-source transfers always get RequirePdf false; the only RequirePdf
                    // true transfers come from PDF sources with RequireMetadata set, below.
                    transfer.RequirePdf = false;
                    xmlFile.Add(transfer);
                }
            }

            //Set Transfers: ScannedPdf
            foreach (var item in ini.RalnolixTransfers)
            {
                var fromdisk = item as Original.PdfFromDiskTransfer;
                if (fromdisk != null)
                {
                    statisticsPdfFromDisk++;
                    Trace.TraceInformation(fromdisk.Title);
                    // A PDF source that requires metadata becomes a Finvoice XML transfer with
                    // RequirePdf true and no Finvoice identifier, with its district info and
                    // key kept in Description. Otherwise it maps field for field to a
                    // ScannedPdfTransfer.
                    if (fromdisk.RequireMetadata)
                    {
                        FinvoiceXmlTransfer transfer = new FinvoiceXmlTransfer();
                        transfer.Directory = fromdisk.Directory;
                        transfer.Description = "Converted from [PdfFromDisk]. Districtinfo="+fromdisk.DistrictInfo +" key="+fromdisk.TransferKey.ToString();
                        transfer.Enabled = fromdisk.Enabled;
                        transfer.ServerUrl = fromdisk.RalnolixUrl.ToString();
                        transfer.Title = fromdisk.Title;
                        transfer.RequirePdf = true;
                        transfer.FinvoiceIdentifier = null;
                        xmlFile.Add(transfer);
                    }
                    else
                    {
                        ScannedPdfTransfer transfer = new ScannedPdfTransfer();
                        transfer.Directory = fromdisk.Directory;
                        transfer.DistrictInfo = fromdisk.DistrictInfo;
                        transfer.Enabled = fromdisk.Enabled;
                        transfer.ServerUrl = fromdisk.RalnolixUrl.ToString();
                        transfer.Title = fromdisk.Title;
                        transfer.TransferKey = fromdisk.TransferKey;
                        xmlFile.Add(transfer);
                    }
                }
            }

            //Ini 1.6 Does not have FileCollectorTransfers.

            Trace.TraceInformation("Statistics Xml=" + statisticsXmlFromDisk +
                                   " pdf="  + statisticsPdfFromDisk +
                                   " Total=" + statisticsTotal);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Convert()
        {
            this.Dispose(false);
        }

        private bool disposed = false;
        /// <summary>
        /// The disposing pattern implemented.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) clears the global Trace listeners and closes the log stream;
            // SuppressFinalize keeps the finalizer from running afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Clearing the global listeners leaves tracing with no outputs until another
                    // Convert is created, which is why the trace calls check the listener count.
                    Trace.Listeners.Clear();
                    if (logfile != null)
                    {
                        logfile.Dispose();
                    }
                }
                if (listener != null)
                {
                    listener.Dispose();
                }
                this.xmlFile = null;
            }
            disposed = true;
        }
    }
}
