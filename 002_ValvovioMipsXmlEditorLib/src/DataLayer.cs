/*
 * Holds the editor's shared state in one object. That state is the loaded settings document
 * (MipsXMLFile) with its five transfer lists, a clipboard index for copy and cut paste, and one
 * MipsServiceController per installed service. The controllers sit in an array indexed by the
 * ServiceName value. Callers reach the object through Instance and run CleanInitServices, then
 * InitServices for each service, before using the per-service methods; they must Load a file
 * before using the list, add, remove or paste members. GetInstalledServiceXmlFilePath joins both
 * halves by looking for a settings file in the folder of each controller InitServices created. The
 * two version-text methods swallow errors; the other methods let exceptions reach the caller.
 */
using Valvovio.Mips.Xml.Config;
using static Valvovio.Mips.Xml.Config.Globals;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Editor.Lib.Controller;
using System;
using System.Collections;
using System.Security.Permissions;
using System.IO;

namespace Valvovio.Mips.Xml.Editor.Lib
{
    [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
    public sealed class DataLayer
    {
        #region Variable delclaration

        // Thread safety.
        static volatile DataLayer instance;


        // Service Controllers.
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        MipsServiceController[] serviceControllers = new MipsServiceController[SERVICENAME_COUNT];


        #endregion //Variable delclaration

        /// <summary>
        /// Private so that Instance is the only way to obtain the object.
        /// </summary>
        private DataLayer()
        {
        }

        /// <summary>
        /// Double-checked locking: once the object exists, the unlocked null test skips the lock.
        /// The second test inside the lock keeps two first callers from each building an instance,
        /// and the volatile field lets the outer read see a fully constructed object.
        /// </summary>
        public static DataLayer Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new DataLayer();
                        }
                    }
                }

                return instance;
            }
        }

        public string getEditorLibraryNameAndVersion()
        {
            System.Version appVersion = null;

            string strNameVersion = string.Empty;
            try
            {
                appVersion = FolderUtility.getExecutingVersion();

                if (appVersion != null)
                {
                    strNameVersion = string.Format(FolderUtility.getExecutingName() + " v{0}.{1}.{2}",
                        appVersion.Major, appVersion.Minor, appVersion.Build);
                }
                else
                {
                    strNameVersion = string.Format(FolderUtility.getExecutingName());
                }
            }
            catch { }

            return strNameVersion;
        }

        /// <summary>
        /// Reads the version of MipsXmlEditor.exe in Application.Path. A missing file makes
        /// GetApplicationVersionFromExePath return null, so only the bare title comes back; any
        /// exception yields an empty string.
        /// </summary>
        public string getEditorNameAndVersion()
        {

            System.Version appVersion = null;

            string strNameVersion = string.Empty;
            try
            {
                appVersion = FolderUtility.GetApplicationVersionFromExePath(
                    Path.Combine(Application.Path, "MipsXmlEditor.exe"));

                if (appVersion != null)
                {
                    strNameVersion = string.Format("Mips Xml Editor v{0}.{1}.{2}",
                        appVersion.Major, appVersion.Minor, appVersion.Build);
                }
                else
                {
                    strNameVersion = string.Format("Mips Xml Editor");
                }
            }
            catch { }

            return strNameVersion;
        }


        /// <summary>
        /// Null until Load succeeds and again after ResetData. The list, add, remove and paste
        /// members dereference it without a check, while SaveAs and SaveFiles skip when it is null.
        /// </summary>
        public MipsXml MipsXMLFile
        {
            get;
            private set;
        }

        /// <summary>
        /// Reads MipsXMLFile.Finvoices on each call, the same list RemoveXmlFromDisk removes from;
        /// the other four list properties follow this pattern for their own lists.
        /// </summary>
        public ArrayList XmlsList
        {
            get
            {
                return this.MipsXMLFile.Finvoices;
            }
        }

        public ArrayList PdfsList
        {
            get
            {
                return this.MipsXMLFile.Scanned;
            }
        }

        public ArrayList ExportsList
        {
            get
            {
                return this.MipsXMLFile.Exports;
            }
        }

        public ArrayList ImportsList
        {
            get
            {
                return this.MipsXMLFile.Imports;
            }
        }

        public ArrayList FilecollectorsList
        {
            get
            {
                return this.MipsXMLFile.FileCollectors;
            }
        }


        /// <summary>
        /// InitServices sets this true as soon as a service is found installed, even when its
        /// version cannot be read and no controller is stored; CleanInitServices sets it false.
        /// </summary>
        public bool IsServiceControllersOn
        {
            get;
            set;
        }

        /// <summary>
        /// Disposes every stored controller and empties its slot, so IsServiceInstalled reports
        /// false for all names until InitServices runs again; the Changed handlers are dropped with
        /// the old controllers.
        /// </summary>
        public void CleanInitServices()
        {
            this.IsServiceControllersOn = false;

            for (int i = 0; i < SERVICENAME_COUNT; i++)
            {
                if (serviceControllers[i] != null)
                {
                    serviceControllers[i].Dispose();
                    serviceControllers[i] = null;
                }
            }

        }

        /// <summary>
        /// Returns true only when the service is installed and a version can be read from the
        /// executable in its install folder. In that case a controller is stored at index (int)name
        /// and handler is attached to its Changed event. A service that is not installed leaves the
        /// slot and IsServiceControllersOn untouched and returns false.
        /// </summary>
        public bool InitServices(ServiceName name, MipsCtrlChangedEventHandler handler)
        {
            bool bInit = false;
            try
            {
                // Already exists Windows Service?
                if (ServicesUtility.IsInstalledWindowsService(name))
                {
                    this.IsServiceControllersOn = true;

                    // Get path and version from windows service exe path.
                    switch (name)
                    {
                        case ServiceName.MIPS:
                            {
                                // Example: name MIPS with install folder F gives F\MIPS.exe, the
                                // exe name coming from GetExefileName.
                                string path = FolderUtility.PathToExe(ServicesUtility.getServiceExeInstallFolder(name), ServiceName.MIPS);
                                System.Version version = FolderUtility.GetApplicationVersionFromExePath(path);

                                // Fix the path if not exists file.
                                if (!File.Exists(path))
                                    path = string.Empty;
                                
                                // With no readable version no controller is created, so
                                // IsServiceInstalled stays false for this name even though the
                                // service exists.
                                if (version != null)
                                {
                                    // Replaces whatever controller the slot held. An empty path
                                    // stored here makes MipsServiceExeInstallpath query
                                    // ServicesUtility on its first read.
                                    serviceControllers[(int)name] =
                                        new MipsServiceController(name, "Invoice Processing Service", version, path);
                                    serviceControllers[(int)name].Changed += handler;
                                    bInit = true;
                                }
                                else
                                {
                                    bInit = false;
                                }

                            }
                            break;

                        // The remaining cases repeat the MIPS steps and differ only in the name
                        // passed to PathToExe and the display name given to the controller.
                        case ServiceName.MIPS2:
                            {
                                string path = FolderUtility.PathToExe(ServicesUtility.getServiceExeInstallFolder(name), ServiceName.MIPS2);
                                System.Version version = FolderUtility.GetApplicationVersionFromExePath(path);

                                // Fix the path if not exists file.
                                if (!File.Exists(path))
                                    path = string.Empty;

                                if (version != null)
                                {
                                    serviceControllers[(int)name] =
                                        new MipsServiceController(name, "Invoice Processing Service 2", version, path);
                                    serviceControllers[(int)name].Changed += handler;
                                    bInit = true;
                                }
                                else
                                {
                                    bInit = false;
                                }

                            }
                            break;

                        case ServiceName.VALVOVIOFTPEXPORT:
                            {
                                string path = FolderUtility.PathToExe(ServicesUtility.getServiceExeInstallFolder(name), ServiceName.VALVOVIOFTPEXPORT);
                                System.Version version = FolderUtility.GetApplicationVersionFromExePath(path);

                                // Fix the path if not exists file.
                                if (!File.Exists(path))
                                    path = string.Empty;

                                if (version != null)
                                {
                                    serviceControllers[(int)name] =
                                        new MipsServiceController(name, "FTP Export Service", version, path);
                                    serviceControllers[(int)name].Changed += handler;
                                    bInit = true;
                                }
                                else
                                {
                                    bInit = false;
                                }

                            }
                            break;

                        case ServiceName.VALVOVIOFTPIMPORT:
                            {
                                string path = FolderUtility.PathToExe(ServicesUtility.getServiceExeInstallFolder(name), ServiceName.VALVOVIOFTPIMPORT);
                                System.Version version = FolderUtility.GetApplicationVersionFromExePath(path);

                                // Fix the path if not exists file.
                                if (!File.Exists(path))
                                    path = string.Empty;

                                if (version != null)
                                {
                                    serviceControllers[(int)name] =
                                        new MipsServiceController(name, "FTP Import Service", version, path);
                                    serviceControllers[(int)name].Changed += handler;
                                    bInit = true;
                                }
                                else
                                {
                                    bInit = false;
                                }

                            }
                            break;

                        case ServiceName.VALVOVIOFILECOLLECTOR:
                            {
                                string path = FolderUtility.PathToExe(ServicesUtility.getServiceExeInstallFolder(name), ServiceName.VALVOVIOFILECOLLECTOR);
                                System.Version version = FolderUtility.GetApplicationVersionFromExePath(path);

                                // Fix the path if not exists file.
                                if (!File.Exists(path))
                                    path = string.Empty;

                                if (version != null)
                                {
                                    serviceControllers[(int)name] =
                                        new MipsServiceController(name, "File Collector Service", version, path);
                                    serviceControllers[(int)name].Changed += handler;
                                    bInit = true;
                                }
                                else
                                {
                                    bInit = false;
                                }

                            }
                            break;

                        // Reached for an installed name that has no case here, such as EDITOR; the
                        // NotImplementedException passes through the catch blocks below to the
                        // caller.
                        default:
                            throw new NotImplementedException();
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // throw; keeps the original stack trace, so both handlers pass every exception on
                // unchanged.
                throw;

            }
            catch (Exception)
            {
                throw;
            }
            return bInit;
        }


        // Try getting xml settings path on installed windows services.
        public string GetInstalledServiceXmlFilePath()
        {
            // Relies on InitServices, since a service counts only if it has a controller. Services
            // are tried in the order MIPS, MIPS2, FTP import, FTP export, file collector, and the
            // first settings file found on disk wins. For example, an installed MIPS service in
            // folder F returns F\mips.xml if that file exists. With no match the result is an
            // empty string.
            try
            {
                // MIPS.
                if (this.IsServiceInstalled(ServiceName.MIPS))
                {
                    string path = this.GetServiceControlInstallFolder(ServiceName.MIPS);
                    string xmlpath = FolderUtility.getSettingsfile(path, ServiceName.MIPS);

                    if (File.Exists(xmlpath))
                        return xmlpath;
                }

                // MIPS 2
                if (this.IsServiceInstalled(ServiceName.MIPS2))
                {
                    string path = this.GetServiceControlInstallFolder(ServiceName.MIPS2);
                    string xmlpath = FolderUtility.getSettingsfile(path, ServiceName.MIPS2);

                    if (File.Exists(xmlpath))
                        return xmlpath;
                }

                // FTPIMPORT.
                if (this.IsServiceInstalled(ServiceName.VALVOVIOFTPIMPORT))
                {
                    string path = this.GetServiceControlInstallFolder(ServiceName.VALVOVIOFTPIMPORT);
                    string xmlpath = FolderUtility.getSettingsfile(path, ServiceName.VALVOVIOFTPIMPORT);

                    if (File.Exists(xmlpath))
                        return xmlpath;
                }

                // FTPEXPORT.
                if (this.IsServiceInstalled(ServiceName.VALVOVIOFTPEXPORT))
                {
                    string path = this.GetServiceControlInstallFolder(ServiceName.VALVOVIOFTPEXPORT);
                    string xmlpath = FolderUtility.getSettingsfile(path, ServiceName.VALVOVIOFTPEXPORT);

                    if (File.Exists(xmlpath))
                        return xmlpath;
                }

                // FILECOLLECTOR.
                if (this.IsServiceInstalled(ServiceName.VALVOVIOFILECOLLECTOR))
                {
                    string path = this.GetServiceControlInstallFolder(ServiceName.VALVOVIOFILECOLLECTOR);
                    string xmlpath = FolderUtility.getSettingsfile(path, ServiceName.VALVOVIOFILECOLLECTOR);

                    if (File.Exists(xmlpath))
                        return xmlpath;
                }


                return string.Empty;
            }
            catch (UnauthorizedAccessException UnauthExc)
            {
                throw UnauthExc;

            }
            catch (Exception e)
            {
                throw e;
            }

        }


        #region Variables Handling

        // Variable help for copying & pasting finvoices.
        public int CopyFromIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Does nothing while CopyFromIndex equals Clipboard.NONE; otherwise it copies the entry at
        /// that index as a new finvoice placed at toindex. CopyFromIndex is one value shared by all
        /// five lists and starts at the int default 0, so the caller must set it for the list the
        /// paste targets.
        /// </summary>
        public void CopyPasteXml(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CopyAsNewFinvoice(CopyFromIndex, toindex);
            }
        }

        /// <summary>
        /// Same guard as CopyPasteXml; the remaining copy methods differ only in the MipsXml method
        /// they call.
        /// </summary>
        public void CopyPastePdf(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CopyAsNewScanned(CopyFromIndex, toindex);
            }
        }

        public void CopyPasteExport(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CopyAsNewExport(CopyFromIndex, toindex);
            }
        }

        public void CopyPasteImport(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CopyAsNewImport(CopyFromIndex, toindex);
            }
        }

        public void CopyPasteFileCollector(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CopyAsNewFileCollector(CopyFromIndex, toindex);
            }
        }


        /// <summary>
        /// Passes the same two indexes to CutInsertAsNewFinvoice instead of the copy method.
        /// CopyFromIndex is left as it was, so clearing it after a cut is up to the caller.
        /// </summary>
        public void CutPasteXml(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CutInsertAsNewFinvoice(CopyFromIndex, toindex);
            }
        }

        public void CutPastePdf(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CutInsertAsNewScanned(CopyFromIndex, toindex);
            }
        }

        public void CutPasteExport(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CutInsertAsNewExport(CopyFromIndex, toindex);
            }
        }

        public void CutPasteImport(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CutInsertAsNewImport(CopyFromIndex, toindex);
            }
        }

        public void CutPasteFileCollector(int toindex)
        {
            if (CopyFromIndex != (int)Clipboard.NONE)
            {
                this.MipsXMLFile.CutInsertAsNewFileCollector(CopyFromIndex, toindex);
            }
        }



        /// <summary>
        /// Each AddNew method hands a newly constructed transfer of one kind to MipsXml.Add and
        /// needs a loaded file.
        /// </summary>
        public void AddNewXml()
        {
            this.MipsXMLFile.Add(new FinvoiceXmlTransfer());
        }

        public void AddNewPdf()
        {
            this.MipsXMLFile.Add(new ScannedPdfTransfer());
        }

        public void AddNewExport()
        {
            this.MipsXMLFile.Add(new FtpExportTransfer());
        }

        public void AddNewImport()
        {
            this.MipsXMLFile.Add(new FtpImportTransfer());
        }

        public void AddNewFileCollector()
        {
            this.MipsXMLFile.Add(new FileCollectorTransfer());
        }

        /// <summary>
        /// A negative position is raised to 0, so -1 removes the first entry; a position at or past
        /// Count makes ArrayList.RemoveAt throw ArgumentOutOfRangeException. This method only calls
        /// RemoveAt on the list; writing to disk is left to SaveFiles or SaveAs.
        /// </summary>
        public void RemoveImportFromDisk(int position)
        {
            int pos = position;
            if (pos < 0) pos = 0;

            this.MipsXMLFile.Imports.RemoveAt(pos);
        }

        /// <summary>
        /// Same clamping and range rule as RemoveImportFromDisk, applied to Exports; the next three
        /// methods do the same for their own lists.
        /// </summary>
        public void RemoveExportFromDisk(int position)
        {
            int pos = position;
            if (pos < 0) pos = 0;

            this.MipsXMLFile.Exports.RemoveAt(pos);
        }

        public void RemovePdfFromDisk(int position)
        {
            int pos = position;
            if (pos < 0) pos = 0;



            this.MipsXMLFile.Scanned.RemoveAt(pos);
        }

        public void RemoveXmlFromDisk(int position)
        {
            int pos = position;
            if (pos < 0) pos = 0;

            this.MipsXMLFile.Finvoices.RemoveAt(pos);
        }

        public void RemoveFileCollectorTransferFromDisk(int position)
        {
            int pos = position;
            if (pos < 0) pos = 0;

            this.MipsXMLFile.FileCollectors.RemoveAt(pos);
        }

        /// <summary>
        /// Does nothing when no file is loaded, so a save before Load neither writes nor throws
        /// here.
        /// </summary>
        public void SaveAs(string path)
        {
            if (this.MipsXMLFile != null)
                this.MipsXMLFile.SaveAs(path);
        }

        public void SaveFiles()
        {
            if (this.MipsXMLFile != null)
                this.MipsXMLFile.Save();
        }

        /// <summary>
        /// Reset runs on the loaded document before the reference is dropped. Afterwards
        /// MipsXMLFile is null, and Load must run before the list members are used again.
        /// </summary>
        public void ResetData()
        {
            if (this.MipsXMLFile != null)
            {
                this.MipsXMLFile.Reset();
                this.MipsXMLFile = null;
            }
        }


        #endregion //Variables Handling




        #region Service Controllers

        /// <summary>
        /// Not a live query: true only when InitServices stored a controller, meaning the service
        /// was installed and its version readable at that time.
        /// </summary>
        public bool IsServiceInstalled(ServiceName name)
        {
            if (serviceControllers[(int)name] != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Needs a stored controller for name, as do the per-service methods below; otherwise the
        /// array slot is null and the call throws NullReferenceException. Paused services count as
        /// running.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public bool IsServiceRunning(ServiceName name)
        {
            if (serviceControllers[(int)name].IsRunning())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        public System.Version GetServiceControlVersion(ServiceName name)
        {
            return serviceControllers[(int)name].MipsServiceVersionNumber;
        }

        /// <summary>
        /// Returns the controller's cached Status, which is refreshed only inside MakeStart and
        /// MakeStop, so it can lag behind the real service state.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public string GetServiceStatus(ServiceName name)
        {
            return serviceControllers[(int)name].Status.ToString();
        }

        /// <summary>
        /// Blocks until the service leaves StartPending, polling once a second and raising Changed
        /// on each poll.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public void ServiceStart(ServiceName name)
        {
            serviceControllers[(int)name].MakeStart();
        }

        /// <summary>
        /// Blocks the same way for as long as StopPending lasts.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public void ServiceStop(ServiceName name)
        {
            serviceControllers[(int)name].MakeStop();
        }


        public string GetServiceControlInstallpath(ServiceName name)
        {
            return serviceControllers[(int)name].MipsServiceExeInstallpath;
        }

        /// <summary>
        /// Directory part of the executable path; for example, F\MIPS.exe gives F.
        /// </summary>
        public string GetServiceControlInstallFolder(ServiceName name)
        {
            return serviceControllers[(int)name].MipsServiceExeInstallFolder;
        }

        /// <summary>
        /// Example: install path F\MIPS.exe gives F\logs; with no install path the result is an
        /// empty string.
        /// </summary>
        public string GetServiceLogPath(ServiceName name)
        {
            string serviceInstallpath = GetServiceControlInstallpath(name);
            string servicelogPath = string.Empty;

            if (!string.IsNullOrEmpty(serviceInstallpath))
            {
                servicelogPath = Path.Combine(Path.GetDirectoryName(serviceInstallpath), "logs");
            }

            return servicelogPath;
        }

        /// <summary>
        /// Example: F\MIPS.exe gives F\logs\mips.log; every service name gets the same file name,
        /// mips.log.
        /// </summary>
        public string GetServiceLogFilePath(ServiceName name)
        {
            string serviceInstallpath = GetServiceControlInstallpath(name);
            string servicelogFilePath = string.Empty;

            if (!string.IsNullOrEmpty(serviceInstallpath))
            {
                string serviceLogPath = Path.Combine(Path.GetDirectoryName(serviceInstallpath), "logs");
                servicelogFilePath = Path.Combine(serviceLogPath, "mips.log");
            }

            return servicelogFilePath;
        }


        #endregion //Service Controllers

        /// <summary>
        /// If MipsXml.Load throws, the assignment never happens and the previously loaded document
        /// stays. On success the old document is replaced without Reset, and the new document's
        /// Filename is returned.
        /// </summary>
        public string Load(string path)
        {
            MipsXMLFile = MipsXml.Load(path);

            return MipsXMLFile.Filename;
        }

        /// <summary>
        /// Writes only when the file already exists. A fresh MipsXml holding one default entry of
        /// each of the five transfer kinds and new email settings is saved to that path, and true
        /// is returned. A missing file returns false with nothing written, and MipsXMLFile is not
        /// touched.
        /// </summary>
        public bool SaveEmptyXmlfile(string path)
        {
            bool bSaveEmpty = false;
            try
            {
                if (File.Exists(path))
                {
                    MipsXml xml = new MipsXml();

                    xml.Add(new FinvoiceXmlTransfer());
                    xml.Add(new ScannedPdfTransfer());
                    xml.Add(new FtpExportTransfer());
                    xml.Add(new FtpImportTransfer());
                    xml.Add(new FileCollectorTransfer());
                    xml.EmailSettings = new Valvovio.Mips.Xml.Config.Settings.EmailSettings();

                    xml.SaveAs(path);
                    bSaveEmpty = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return bSaveEmpty;
        }

        /// <summary>
        /// Lock object for Instance. As a static field initializer it is set before any static
        /// field of the class is first read, so it exists before the first lock.
        /// </summary>
        private static Object syncRoot = new Object();
    }
}
