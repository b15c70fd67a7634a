/*
 * Connects the editor form to the shared DataLayer core. It takes the core instance, finds and
 * loads a settings XML file (from a command-line path or the installed service folder), copies the
 * core's email, processing and validation settings into form controls, and binds the five transfer
 * lists (xml, pdf, export, import, file collector) to the form's binding sources. It writes form
 * values back to the core for save and save-as, drives the service start/stop menus, and routes
 * add, copy and paste on the transfer navigator to the active list. initialize_CoreInstance must
 * run first, because every other member uses the dal field it sets. Public methods catch their
 * errors and show them through editor.ShowErrorBox instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Windows.Forms;

using Valvovio;
using Valvovio.Mips.Xml.Config.Settings;
using static Valvovio.Mips.Xml.Config.Globals;
using Valvovio.Mips.Xml.Config.Validation;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.Updater;



namespace Valvovio.Mips.Xml.Editor
{
    /// <summary>
    /// Application Core
    /// ref.design pattern facade
    /// </summary>
    
    class Facade
    {
        #region Constructor
        //constructor
        public Facade(EditorForm editor)
        {
            // Only the form is stored here. dal stays null until initialize_CoreInstance runs, so
            // calling other members first ends in a NullReferenceException, which most of them
            // catch and show as an error box.
            this.editor = editor;

        }
        #endregion

        #region Destructor
        /// <summary>
        /// clears connections for session
        /// </summary>
        ~Facade()
        {
            //clears connections for session
            if (dal != null)
                dal.CleanInitServices();
        }

        /// <summary>
        /// Returns the same object as the dal field, and is null before initialize_CoreInstance.
        /// CreateNewFile, Update and StartService reach the core through this property, while the
        /// other members use the field directly.
        /// </summary>
        public DataLayer Core
        {
            get
            {
                return dal;
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Shared core taken from DataLayer.Instance. It holds the loaded MipsXMLFile, the five
        /// transfer lists and the service controllers. The finalizer calls CleanInitServices on it;
        /// that runs on the garbage collector's finalizer thread at an unpredictable time.
        /// </summary>
        DataLayer dal;
        /// <summary>
        /// Form whose controls, binding sources and menu items this class reads and writes
        /// directly; it is set once in the constructor.
        /// </summary>
        EditorForm editor; //using in facade
        #endregion

        #region Initialization etc
        /// <summary>
        /// GUI initialization of Core, this is called mainly first time at Editor load.
        /// After this MipsXml file dont need to reload anymore.
        /// If filename param is available mipsxml path location could change in Core
        /// </summary>
        public void initialize_CoreInstance()
        {
            // Start-up order: take the core, put its name and version in the title, then load a
            // file. A command-line path wins. Otherwise service controllers are created only to
            // ask for the installed service's XML path, and they are released again before the
            // load.
            try
            {
                dal = DataLayer.Instance;
                //first we need service title
                editor.FormTitleText_NameAndVersion = dal.getEditorNameAndVersion();
                //set editor title
                editor.AddToFormTitle(editor.FormTitleText_NameAndVersion, true);

                //GUI startup path can come from a file parameter
                if (!string.IsNullOrEmpty(editor.cmdLineFileParameter))
                {
                    //GUI startup path has a mipsxml filename
                    //load xml to core
                    initialize_setInifileToCore(editor.cmdLineFileParameter);
                }
                else
                {
                    //GUI startup path is not specified, just finds where Core is. Tries to use installed servers path.

                    initialize_ServiceControllers();
                    // Tabs stay hidden until initialize_setInifileToCore loads a file, because
                    // that is the only place in this class that makes them visible again.
                    editor.tabControl1.Visible = false; //tabs are invisible
                    //get direct installed path
                    string path = dal.GetInstalledServiceXmlFilePath();
                    // Controllers are released right after the path lookup. Menu items that
                    // initialize_ServiceControllers already configured keep the visibility and
                    // text they were given.
                    clear_ServiceControllers();

                    // A null or empty path means no installed service folder produced a file. The
                    // user is told, and can still open a file by hand.
                    if (!string.IsNullOrEmpty(path))
                    {
                        //directory or files found, service installation path found      
                        //load xml to core
                        initialize_setInifileToCore(path);
                    }
                    else
                    {   //no direct path specified, no mips services to get path.
                        editor.tabControl1.Visible = false; //tabs are invisible
                        //User may open mips xml file normally
                        editor.ShowErrorBox(Resources.msgNoXmlfileFoundInInstalledServiceFolders, Resources.ErrorMsgInitTitle);

                    }

                }



            }
            catch (UnauthorizedAccessException ex)
            {
                //failed to find path
                editor.ShowErrorBox(ex.ToString(), Resources.msgMustBeRunasAdmin);
            }
            catch (FileNotFoundException)
            {
                //failed to find path
                editor.ShowErrorBox(Resources.msgNoXmlfileFoundInInstalledServiceFolders, Resources.ErrorMsgTitle);
            }
            catch (Exception ex)
            {
                // Any other start-up failure is only reported, including one from
                // DataLayer.Instance itself, in which case dal stays null.
                editor.ShowErrorBox(ex.ToString(), Resources.ErrorMsgInitTitle);
            }
        }

        /// <summary>
        /// GUI initialization of Core, this is called mainly first time at Editor load. Domain logic is only inside Core.Dataiaccesslayer!
        /// After this MipsXml file dont need to reload anymore.
        /// If filename param is available mipsxml path location could change in Core
        /// </summary>
        public void initialize_setInifileToCore(string filename)
        {
            try
            {
                // The load happens only when the core has no file yet and a name is given, so a
                // second call while a file is loaded does nothing. That is why CreateNewFile,
                // Saveas and Update call ResetData before calling this. When Update runs with no
                // file loaded, it passes an empty name and this block is skipped, leaving the tabs
                // hidden.
                if (dal.MipsXMLFile == null && !string.IsNullOrEmpty(filename))
                {
                    //load once to core
                    dal.Load(filename);

                    // Tabs are shown before the controls are filled. initialize_readIniFile then
                    // hides the tab of each transfer list that turns out to be empty.
                    editor.tabControl1.Visible = true; //show tabs
                    initialize_readIniFile();
                }
            }
            catch (Exception ex)
            {
                // Load errors are only displayed. The core may be left without a file, and the
                // tabs keep their previous visibility.
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgTitle);
            }
        }

        public void initialize_ServiceControllers()
        {
            // The try wraps the whole loop, so an exception for one service stops the remaining
            // services from being initialised and produces a single error box.
            try
            {
                //list of servers to init
                List<ServiceName> servers = new List<ServiceName>(GlobalsUtility.GetServices());

                //init them all
                foreach (var serverName in servers)
                {
                    // InitServices receives the form's state-change handler. Menus are configured
                    // only for services where it returns true; services where it returns false
                    // keep their menu items as they were.
                    if (dal.InitServices(serverName, new MipsCtrlChangedEventHandler(editor.MipsServiceController_State_Changed)))
                    {

                        initialize_serviceMenuControls(serverName);
                    }

                }

            }
            catch (Exception ex)
            {

                editor.ShowErrorBox(ex.ToString(), Resources.ErrorMsgTitle);



            }
        }


        /// <summary>
        /// Releases the service controllers held by the core. The finalizer makes the same call.
        /// </summary>
        public void clear_ServiceControllers()
        {
            dal.CleanInitServices();
        }



        /// <summary>
        /// Pass-through to the core. While it is false, StartService and StopService do nothing and
        /// return false.
        /// </summary>
        public bool IsServiceControllersOn
        {
            get { return dal.IsServiceControllersOn; }
        }

        public void initialize_serviceMenuControls(ServiceName name)
        {
            // Each of the five cases repeats one pattern with its own menu items. The status label
            // text and separator are always written. A known version additionally shows the status
            // and log items and shows exactly one of Start or Stop, depending on whether the
            // service is running.
            switch (name)
            {
                case ServiceName.MIPS:
                    #region Mips
                    // A null version leaves the status, log, start and stop items with whatever
                    // visibility they already had, but the label and separator below are still
                    // updated.
                    Version ver = dal.GetServiceControlVersion(name);

                    string ServiceExeName = "Invoice Processing Service";

                    if (ver != null)
                    {
                        ServiceExeName += string.Format(" v{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);
                        editor.mnuMipsStatusToolStripMenuItem.Visible = true;
                        editor.mnuMipsStatusToolStripMenuItem.Enabled = true;
                        editor.mnuMipsLogsToolStripMenuItem.Visible = true;
                        editor.mnuMipsLogsToolStripMenuItem.Enabled = true;

                        // Start and Stop exclude each other: a running service shows only Stop,
                        // and a stopped one shows only Start, so only the command that changes the
                        // current state is offered.
                        if (dal.IsServiceRunning(name))
                        {

                            editor.mnuMipsStopToolStripMenuItem.Visible = true;
                            editor.mnuMipsStopToolStripMenuItem.Enabled = true;

                            editor.mnuMipsStartToolStripMenuItem.Enabled = false;
                            editor.mnuMipsStartToolStripMenuItem.Visible = false;
                        }
                        else
                        {

                            editor.mnuMipsStartToolStripMenuItem.Visible = true;
                            editor.mnuMipsStartToolStripMenuItem.Enabled = true;

                            editor.mnuMipsStopToolStripMenuItem.Enabled = false;
                            editor.mnuMipsStopToolStripMenuItem.Visible = false;
                        }

                    }

                    // Example label: "Invoice Processing Service v3.2.10 : " followed by the text
                    // GetServiceStatus returns. Without a version, the " vX.Y.Z" part is absent.
                    editor.mnuMipsStatusToolStripMenuItem.Text = ServiceExeName + " : " + dal.GetServiceStatus(name);
                    editor.mnuMipsToolStripSeparator.Visible = true;

                    #endregion
                    break;
                case ServiceName.MIPS2:
                    #region Mips2
                    // Same logic as the MIPS case, applied to the second service's menu items.
                    Version ver1 = dal.GetServiceControlVersion(name);

                    string ServiceExeName1 = "Invoice Processing Service 2";

                    if (ver1 != null)
                    {
                        ServiceExeName1 += string.Format(" v{0}.{1}.{2}", ver1.Major, ver1.Minor, ver1.Build);
                        editor.mnuMips2StatusToolStripMenuItem.Visible = true;
                        editor.mnuMips2StatusToolStripMenuItem.Enabled = true;
                        editor.mnuMips2LogsToolStripMenuItem.Visible = true;
                        editor.mnuMips2LogsToolStripMenuItem.Enabled = true;

                        if (dal.IsServiceRunning(name))
                        {

                            editor.mnuMips2StopToolStripMenuItem.Visible = true;
                            editor.mnuMips2StopToolStripMenuItem.Enabled = true;

                            editor.mnuMips2StartToolStripMenuItem.Enabled = false;
                            editor.mnuMips2StartToolStripMenuItem.Visible = false;
                        }
                        else
                        {

                            editor.mnuMips2StartToolStripMenuItem.Visible = true;
                            editor.mnuMips2StartToolStripMenuItem.Enabled = true;

                            editor.mnuMips2StopToolStripMenuItem.Enabled = false;
                            editor.mnuMips2StopToolStripMenuItem.Visible = false;
                        }

                    }

                    editor.mnuMips2StatusToolStripMenuItem.Text = ServiceExeName1 + " : " + dal.GetServiceStatus(name);
                    editor.mnuMips2ToolStripSeparator.Visible = true;

                    #endregion
                    break;
                case ServiceName.VALVOVIOFTPEXPORT:
                    #region FtpExport
                    // Same logic as the MIPS case, applied to the FTP export menu items.
                    Version ver2 = dal.GetServiceControlVersion(name);

                    string ServiceExeName2 = "FTP Export Service";

                    if (ver2 != null)
                    {
                        ServiceExeName2 += string.Format(" v{0}.{1}.{2}", ver2.Major, ver2.Minor, ver2.Build);
                        editor.mnuFtpExportStatusToolStripMenuItem.Visible = true;
                        editor.mnuFtpExportStatusToolStripMenuItem.Enabled = true;
                        editor.mnuFtpExportLogsToolStripMenuItem.Visible = true;
                        editor.mnuFtpExportLogsToolStripMenuItem.Enabled = true;

                        if (dal.IsServiceRunning(name))
                        {

                            editor.mnuFtpExportStopToolStripMenuItem.Visible = true;
                            editor.mnuFtpExportStopToolStripMenuItem.Enabled = true;

                            editor.mnuFtpExportStartToolStripMenuItem.Enabled = false;
                            editor.mnuFtpExportStartToolStripMenuItem.Visible = false;
                        }
                        else
                        {

                            editor.mnuFtpExportStartToolStripMenuItem.Visible = true;
                            editor.mnuFtpExportStartToolStripMenuItem.Enabled = true;

                            editor.mnuFtpExportStopToolStripMenuItem.Enabled = false;
                            editor.mnuFtpExportStopToolStripMenuItem.Visible = false;
                        }

                    }

                    editor.mnuFtpExportStatusToolStripMenuItem.Text = ServiceExeName2 + " : " + dal.GetServiceStatus(name);
                    editor.mnuFtpExportToolStripSeparator.Visible = true;

                    #endregion
                    break;

                case ServiceName.VALVOVIOFTPIMPORT:

                    #region FtpImport
                    // Same logic as the MIPS case, applied to the FTP import menu items.
                    Version ver3 = dal.GetServiceControlVersion(name);

                    string ServiceExeName3 = "FTP Import Service";

                    if (ver3 != null)
                    {
                        ServiceExeName3 += string.Format(" v{0}.{1}.{2}", ver3.Major, ver3.Minor, ver3.Build);
                        editor.mnuFtpImportStatusToolStripMenuItem.Visible = true;
                        editor.mnuFtpImportStatusToolStripMenuItem.Enabled = true;
                        editor.mnuFtpImportLogsToolStripMenuItem.Visible = true;
                        editor.mnuFtpImportLogsToolStripMenuItem.Enabled = true;

                        if (dal.IsServiceRunning(name))
                        {

                            editor.mnuFtpImportStopToolStripMenuItem.Visible = true;
                            editor.mnuFtpImportStopToolStripMenuItem.Enabled = true;

                            editor.mnuFtpImportStartToolStripMenuItem.Enabled = false;
                            editor.mnuFtpImportStartToolStripMenuItem.Visible = false;
                        }
                        else
                        {

                            editor.mnuFtpImportStartToolStripMenuItem.Visible = true;
                            editor.mnuFtpImportStartToolStripMenuItem.Enabled = true;

                            editor.mnuFtpImportStopToolStripMenuItem.Enabled = false;
                            editor.mnuFtpImportStopToolStripMenuItem.Visible = false;
                        }

                    }

                    editor.mnuFtpImportStatusToolStripMenuItem.Text = ServiceExeName3 + " : " + dal.GetServiceStatus(name);
                    editor.mnuFtpImportToolStripSeparator.Visible = true;
                    #endregion

                    break;
                case ServiceName.VALVOVIOFILECOLLECTOR:
                    #region FileCollector
                    // Same logic as the MIPS case, applied to the file collector menu items.
                    Version ver4 = dal.GetServiceControlVersion(name);

                    string ServiceExeName4 = "File Collector Service";

                    if (ver4 != null)
                    {
                        ServiceExeName4 += string.Format(" v{0}.{1}.{2}", ver4.Major, ver4.Minor, ver4.Build);
                        editor.mnuFileCollectorStatusToolStripMenuItem.Visible = true;
                        editor.mnuFileCollectorStatusToolStripMenuItem.Enabled = true;
                        editor.mnuFileCollectorLogsToolStripMenuItem.Visible = true;
                        editor.mnuFileCollectorLogsToolStripMenuItem.Enabled = true;

                        if (dal.IsServiceRunning(name))
                        {

                            editor.mnuFileCollectorStopToolStripMenuItem.Visible = true;
                            editor.mnuFileCollectorStopToolStripMenuItem.Enabled = true;

                            editor.mnuFileCollectorStartToolStripMenuItem.Enabled = false;
                            editor.mnuFileCollectorStartToolStripMenuItem.Visible = false;
                        }
                        else
                        {

                            editor.mnuFileCollectorStartToolStripMenuItem.Visible = true;
                            editor.mnuFileCollectorStartToolStripMenuItem.Enabled = true;

                            editor.mnuFileCollectorStopToolStripMenuItem.Enabled = false;
                            editor.mnuFileCollectorStopToolStripMenuItem.Visible = false;
                        }

                    }

                    editor.mnuFileCollectorStatusToolStripMenuItem.Text = ServiceExeName4 + " : " + dal.GetServiceStatus(name);
                    editor.mnuFileCollectorToolStripSeparator.Visible = true;
                    #endregion
                    break;


                default:

                    // A name outside the five handled values throws. Callers in this class catch
                    // it and show it, and in initialize_ServiceControllers it also ends the loop
                    // over services.
                    throw new ArgumentOutOfRangeException("name");
            }

        }

        #endregion

        #region Core.File handling
        public void CreateNewFile()
        {
            // Starts a fresh file. The user picks a name, the GUI is cleared, an empty XML file is
            // written at that name, core data is reset, and the new file is loaded as if it had
            // been opened. Cancelling the dialog gives an empty name and changes nothing.
            try
            {
                string filename = CreateNewSaveFileDialog();

                // The reset must come before initialize_setInifileToCore, because that method
                // skips loading while the core still holds a file.
                if (!string.IsNullOrEmpty(filename))
                {
                    //clears editor GUI
                    editor.resetAll();

                    //- clears local Core data
                    Core.SaveEmptyXmlfile(filename);

                    //- clears all DAL data
                    Core.ResetData();

                    //- load to DAL
                    initialize_setInifileToCore(filename);

                }
            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgMakeNewFileTitle);
            }
        }

        /// <summary>
        /// Asks for a target name and immediately creates the file, which proves the location can
        /// be written to. Returns string.Empty when the dialog is cancelled.
        /// </summary>
        public string CreateNewSaveFileDialog()
        {
            string filename = string.Empty;

            using (var dialog = new System.Windows.Forms.SaveFileDialog())
            {
                dialog.Filter = "XML file|*.xml";


                dialog.Title = Resources.DialogCreatefileTitle;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    filename = dialog.FileName;

                    //check filestream
                    if (!string.IsNullOrEmpty(filename))
                    {
                        try
                        {
                            // FileMode.Create truncates an existing file to zero length, so a
                            // chosen existing file is emptied right away, before anything is saved
                            // into it.
                            FileStream fs = new FileStream(filename, FileMode.Create);
                            fs.Close();
                            fs.Dispose();

                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            // Access denied is shown here, but the name is still returned, so
                            // CreateNewFile continues with it. Other exceptions from the
                            // FileStream propagate to the caller's catch block.
                            editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgSaveTitle);
                        }
                    }

                }
            }
            return filename;
        }

        /// <summary>
        /// update and service setup
        /// </summary>
        public void Update()
        {
            // Remembers the loaded file's name, clears the GUI and core data, runs the update
            // dialog modally, then reloads the same file. With no file loaded, the name stays
            // empty and nothing is reloaded, so the tabs stay hidden.
            try
            {

                string filename = string.Empty;
                if (Core.MipsXMLFile != null)
                    filename = Core.MipsXMLFile.Filename;

                editor.tabControl1.Visible = false;
                editor.resetAll();

                //clears all DAL data & releases file
                Core.ResetData();


                using (var update = new UpdateForm(editor.appconfig))
                {
                    // ShowDialog is skipped if the form already reports OK right after
                    // construction. Otherwise the user works through it modally, and the form is
                    // disposed at the end of the using block.
                    if (update.DialogResult != DialogResult.OK)
                    {
                        update.ShowDialog();

                    }


                }

                //loads mips.xml again, same one
                initialize_setInifileToCore(filename);




            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgServerUpdateTitle);
            }
        }

        public bool StartService(string text)
        {
            // Maps the menu text to a ServiceName, requires that service's settings file to exist
            // in its install folder, starts the service and refreshes its menu group. Returns true
            // only after a start call that did not throw. Returns false when controllers are off,
            // the settings file is missing, or anything throws.
            try
            {
                if (IsServiceControllersOn)
                {
                    ServiceName name = GlobalsUtility.GetEnumServiceName(text);

                    string currentPath = Core.GetServiceControlInstallFolder(name);

                    //check settings file
                    string file = FolderUtility.getSettingsfile(currentPath, name);
                    
                    // A missing settings file blocks the start. Its full path is shown as the
                    // message, so the user sees where it was expected.
                    if (File.Exists(file))
                    {
                        Core.ServiceStart(name);

                        // The menu refresh reads the service status again, so Start/Stop
                        // visibility follows the new state.
                        initialize_serviceMenuControls(name);

                        
                        return true;
                    }
                    else
                    {
                        editor.ShowErrorBox(file, Resources.msgfileNotFoundTitle);

                        return false;
                    }
                }


            }
            catch (Exception ex)
            {
                // The inner exception is appended after the full exception text, so a wrapped
                // failure from the service controller appears in the box.
                string errorMessage = ex.ToString() + Environment.NewLine + ex.InnerException;

                editor.ShowErrorBox( errorMessage, Resources.ErrorMsgServiceStartTitle);
            }

            return false;
        }

        public bool StopService(string text)
        {
            // Same flow as StartService, without the settings-file check. Returns true once
            // ServiceStop has returned without throwing.
            try
            {
                if (IsServiceControllersOn)
                {
                    ServiceName name = GlobalsUtility.GetEnumServiceName(text);

                    Core.ServiceStop(name);

                    initialize_serviceMenuControls(name);

                    return true;
                }

            }
            catch (Exception ex)
            {
                string errorMessage = ex.ToString() + Environment.NewLine + ex.InnerException;

                editor.ShowErrorBox( errorMessage, Resources.ErrorMsgServiceStopTitle);
            }

            return false;
        }

        /// <summary>
        /// saves and does udpdates for Core files
        /// do not use any UI directlly, use showerror
        /// </summary>
        public void SaveFiles()
        {
            // Saving depends on StatusPath, which initialize_readIniFile sets to the loaded file's
            // name. If that file no longer exists on disk, nothing is written and no message is
            // shown.
            try
            {
                //check file exists
                if (File.Exists(editor.StatusPath))
                {
                    // The settings objects on MipsXMLFile are replaced from the form before the
                    // core is asked to save.
                    saveIniSettingsTab();

                    //reset counter
                    editor.ChangesCounter = 0;



                    dal.SaveFiles();
                }
            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgSaveTitle);
            }
        }

        private void saveIniSettingsTab()
        {
            // Builds new email, processing and validation settings objects from the form and
            // replaces the matching objects on MipsXMLFile. Each group has its own try, so a
            // failure in one group is shown while the other groups are still stored. With no file
            // loaded, each assignment fails, and up to three error boxes appear.
            EmailSettings email = new EmailSettings();

            try
            {
                // Email group fields
                email.Enabled = editor.chbEmailEnabled.Checked;
                email.Sender = editor.txtEmailSender.Text;
                email.SmtpServer = editor.txtEmailServer.Text;
                email.Subject = editor.txtEmailSubject.Text;
                // Receivers are taken in list-box order.
                foreach (var item in editor.lstEmailReceivers.Items)
                {
                    email.Receivers.Add(item);
                }


                //save to filenames
                Core.MipsXMLFile.EmailSettings = email;
            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgEmailSettingsTitle);
            }
            ProcessingSettings processing = new ProcessingSettings();

            try
            {
                // NumericUpDown.Value is a decimal, and the explicit int cast truncates toward
                // zero: a control showing 2.9 stores 2. Whole-number values pass through
                // unchanged.
                processing.ArchivingDays = (int)editor.numericUpDownArchivingdays.Value;
                processing.ProcessDelaySeconds = (int)editor.numericUpDownDelaySeconds.Value;
                processing.QuarantineTimeHours = (int)editor.numericUpDownQuarantineTimeHours.Value;
                processing.QuarantineTimeMinutes = (int)editor.numericUpDownQuarantineTimeMinutes.Value;
                processing.FtpIntervalMinutes = (int)editor.numericUpDownFtpIntervalMinutes.Value;

                Core.MipsXMLFile.ProsessingSettings = processing;
            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgProcessSettingsTitle);
            }

            ValidatorSettings validation;
            try
            {
                // All three validation switches come straight from their check boxes, with no
                // defaults from the previously loaded settings.
                validation = new ValidatorSettings();

                validation.IsValidation = editor.chbValidationIsValidation.Checked;

                validation.IsDirectoryRequired = editor.chbValidationIsDirectory.Checked;
                validation.IsAttachmentFolderRequired = editor.chbValidationIsAttachmentfolder.Checked;


                Core.MipsXMLFile.ValidatorSettings = validation;

            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgEmailSettingsTitle);
            }


        }

        /// <summary>
        /// Saves project settings into new location with suffix selection
        /// </summary>
        public void Saveas()
        {
            // Writes current form values into the core, saves everything to a new path chosen by
            // the user, then resets the core and reloads from that path, so the editor continues
            // on the new file.
            try
            {

                // Focusing the page takes focus from the control being edited. With the bindings'
                // default OnValidation update mode, that pushes the pending value into the bound
                // transfer item before saving.
                TabPage page = editor.TabPageSelected;
                if (page != null)
                    page.Focus();

                // saveFileDialog already creates the chosen file, so File.Exists below is true for
                // any accepted dialog. After a cancel the path is empty and the check is false.
                string path = saveFileDialog();

                //SaveAs

                //if filename suffix is ok do saveas
                if (File.Exists(path))
                {


                    // Email and processing values are read from the controls here because
                    // editor.resetAll below clears the form. These locals keep the values so they
                    // can be assigned to the core after the reset.
                    EmailSettings email = new EmailSettings();
                    try
                    {
                        // Email group fields
                        email.Enabled = editor.chbEmailEnabled.Checked;
                        email.Sender = editor.txtEmailSender.Text;
                        email.SmtpServer = editor.txtEmailServer.Text;
                        email.Subject = editor.txtEmailSubject.Text;
                        foreach (var item in editor.lstEmailReceivers.Items)
                        {
                            email.Receivers.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        editor.ShowErrorBox(ex.ToString(), Resources.ErrorMsgEmailSettingsTitle);
                    }
                    ProcessingSettings processing = new ProcessingSettings();
                    try
                    {
                        processing.ArchivingDays = (int)editor.numericUpDownArchivingdays.Value;
                        processing.ProcessDelaySeconds = (int)editor.numericUpDownDelaySeconds.Value;
                        processing.QuarantineTimeHours = (int)editor.numericUpDownQuarantineTimeHours.Value;
                        processing.QuarantineTimeMinutes = (int)editor.numericUpDownQuarantineTimeMinutes.Value;
                        processing.FtpIntervalMinutes = (int)editor.numericUpDownFtpIntervalMinutes.Value;
                    }
                    catch (Exception ex)
                    {
                        editor.ShowErrorBox(ex.ToString(), Resources.ErrorMsgProcessSettingsTitle);
                    }
                    //Settings tab, validation switches included, into Core
                    saveIniSettingsTab();
                    //we need to release settings

                    editor.resetAll();

                    //Put settings into Core
                    dal.MipsXMLFile.EmailSettings = email;
                    dal.MipsXMLFile.ProsessingSettings = processing;

                    // SaveAs writes to the new path. The reset and reload that follow point the
                    // core and GUI at that file, including StatusPath for later saves.
                    dal.SaveAs(path);

                    //- clears all DAL data
                    dal.ResetData();

                    //- load to DAL
                    initialize_setInifileToCore(path);



                }
            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgSaveTitle);
            }
        }
        private string saveFileDialog()
        {
            // Works like CreateNewSaveFileDialog with its own title and filter. It returns the
            // chosen name after creating or truncating the file, or string.Empty when cancelled.
            // Any other exception is caught and shown here, and the name may already be set when
            // that happens.
            string filename = string.Empty;

            try
            {
                using (var dialog = new System.Windows.Forms.SaveFileDialog())
                {
                    dialog.Filter = "XML files (*.xml)|*.xml";

                    dialog.Title = Resources.DialogSavefileTitle;
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(dialog.FileName))
                    {
                        filename = dialog.FileName;


                        try
                        {
                            FileStream fs = new FileStream(filename, FileMode.Create);
                            fs.Close();
                            fs.Dispose();

                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            editor.ShowErrorBox( ex.ToString(),  Resources.ErrorMsgSaveTitle);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgTitle);
            }

            return filename;
        }
        #endregion

        #region Databindings
        /// <summary>
        /// reading GUI INI file contents
        /// databindings to gui settings fields
        /// </summary>
        private void initialize_readIniFile()
        {
            // Fills the settings tab from MipsXMLFile, binds or hides each transfer tab, and
            // records the file name. Nothing happens when no file is loaded.
            if (dal.MipsXMLFile != null)
            {
                try
                {
                    // EmailSettings gets no default object, so a null value ends this try through
                    // the catch and leaves the email fields unset. Validation and processing below
                    // fall back to new objects instead.
                    EmailSettings email = dal.MipsXMLFile.EmailSettings;

                    // Email group fields
                    editor.chbEmailEnabled.Checked = email.Enabled;
                    editor.txtEmailSender.Text = email.Sender;
                    editor.txtEmailServer.Text = email.SmtpServer;
                    editor.txtEmailSubject.Text = email.Subject;
                    // Receivers are appended to the list box, not replacing its contents.
                    // CreateNewFile, Saveas and Update clear the form with resetAll before
                    // loading.
                    foreach (var item in email.Receivers)
                    {
                        editor.lstEmailReceivers.Items.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgEmailSettingsTitle);
                }


                try
                {
                    ValidatorSettings validation = dal.MipsXMLFile.ValidatorSettings;

                    if (validation == null)
                        validation = new ValidatorSettings();

                    editor.chbValidationIsValidation.Checked = validation.IsValidation;
                    editor.chbValidationIsDirectory.Checked = validation.IsDirectoryRequired;
                    editor.chbValidationIsAttachmentfolder.Checked = validation.IsAttachmentFolderRequired;


                    ProcessingSettings processing = dal.MipsXMLFile.ProsessingSettings;

                    if (processing == null)
                        processing = new ProcessingSettings();

                    // Setting NumericUpDown.Value outside the control's Minimum to Maximum range
                    // throws ArgumentOutOfRangeException. The catch then shows it, and the fields
                    // after the failing one keep their previous values.
                    editor.numericUpDownArchivingdays.Value = processing.ArchivingDays;
                    editor.numericUpDownDelaySeconds.Value = processing.ProcessDelaySeconds;
                    editor.numericUpDownQuarantineTimeHours.Value = processing.QuarantineTimeHours;
                    editor.numericUpDownQuarantineTimeMinutes.Value = processing.QuarantineTimeMinutes;
                    editor.numericUpDownFtpIntervalMinutes.Value = processing.FtpIntervalMinutes;
                }
                catch (Exception ex)
                {
                    editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgProcessSettingsTitle);
                }

                // An empty list hides its tab instead of being bound. For example, a file with two
                // export entries and no import entries shows the export tab bound to both entries
                // and hides the import tab.
                if (dal.XmlsList.Count > 0) Binding_xml(); else editor.HideTabPage(editor.tabPageXml);
                if (dal.PdfsList.Count > 0) Binding_pdf(); else editor.HideTabPage(editor.tabPagePdf);
                if (dal.ExportsList.Count > 0) Binding_export(); else editor.HideTabPage(editor.tabPageFTPExport);
                if (dal.ImportsList.Count > 0) Binding_import(); else editor.HideTabPage(editor.tabPageFTPImport);
                if (dal.FilecollectorsList.Count > 0) Binding_fileCollector(); else editor.HideTabPage(editor.tabPageFileCollector);

                // The settings tab is selected after binding, so the user starts there.
                editor.tabControl1.SelectedTab = editor.tabPageSettings;
                // ChangesCounter starts at zero for the freshly loaded file. The text-changed
                // handlers are attached to the two settings group boxes after that.
                editor.ChangesCounter = 0;

                editor.addTextChangedHandler(editor.groupBoxSettingsEmail);
                editor.addTextChangedHandler(editor.groupBoxSettingsValues);
                // StatusPath is set last. SaveFiles uses it as the existence check before saving.
                editor.StatusPath = dal.MipsXMLFile.Filename;

            }

        }
        private void Binding_xml()
        {
            // Points the xml binding source at the core's list, then rebinds the xml group box
            // controls to property names of its items. These names are resolved at run time, so a
            // renamed property breaks a binding without any compile error.
            editor.XmlTransferbindingSource.DataSource = dal.XmlsList;
            // Existing bindings are cleared first because each call adds new Binding objects, and
            // WinForms rejects a second binding on the same control property. The Binding_ methods
            // run again after every add and paste.
            editor.clearDatabindings(editor.groupBoxXml);
            editor.txtXmlDirectory.DataBindings.Add(new Binding("Text", editor.XmlTransferbindingSource, "Directory", true));
            editor.txtXmlDescription.DataBindings.Add(new Binding("Text", editor.XmlTransferbindingSource, "Description", true));
            editor.chbXmlEnabled.DataBindings.Add(new Binding("Checked", editor.XmlTransferbindingSource, "Enabled", true));
            editor.txtXmlUrl.DataBindings.Add(new Binding("Text", editor.XmlTransferbindingSource, "ServerUrl", true));
            editor.txtXmlFinvoice.DataBindings.Add(new Binding("Text", editor.XmlTransferbindingSource, "FinvoiceIdentifier", true));
            editor.chbXmlRequirePdf.DataBindings.Add(new Binding("Checked", editor.XmlTransferbindingSource, "RequirePdf", true));
            editor.txtXmlTitle.DataBindings.Add(new Binding("Text", editor.XmlTransferbindingSource, "Title", true));
        }
        private void Binding_pdf()
        {
            // Same pattern for the pdf list. TransferKey is shown in the Guid text box.
            editor.PdfTransferbindingSource.DataSource = dal.PdfsList;
            editor.clearDatabindings(editor.groupBoxPdf);
            editor.txtPdfDirectory.DataBindings.Add(new Binding("Text", editor.PdfTransferbindingSource, "Directory", true));
            editor.txtPdfDescription.DataBindings.Add(new Binding("Text", editor.PdfTransferbindingSource, "Description", true));
            editor.txtPdfDistrictinfo.DataBindings.Add(new Binding("Text", editor.PdfTransferbindingSource, "DistrictInfo", true));
            editor.chbPdfEnabled.DataBindings.Add(new Binding("Checked", editor.PdfTransferbindingSource, "Enabled", true));
            editor.txtPdfUrl.DataBindings.Add(new Binding("Text", editor.PdfTransferbindingSource, "ServerUrl", true));
            editor.txtPdfTitle.DataBindings.Add(new Binding("Text", editor.PdfTransferbindingSource, "Title", true));
            editor.txtPdfGuid.DataBindings.Add(new Binding("Text", editor.PdfTransferbindingSource, "TransferKey", true));


        }

        private void Binding_export()
        {
            // Same pattern for the export list. FtpPort and SendModeInteger bind to
            // NumericUpDown.Value, a decimal, with formatting enabled so values are converted
            // between the types.
            editor.ExportTransferbindingSource.DataSource = dal.ExportsList;
            editor.clearDatabindings(editor.groupBoxFtpExport);
            editor.txtExportAttachmentsDirectory.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "AttachmentsDirectory", true));
            editor.txtExportDescription.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "Description", true));
            editor.chbExportBinarymode.DataBindings.Add(new Binding("Checked", editor.ExportTransferbindingSource, "UseBinaryMode", true));
            editor.txtExportCompanycode.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "CompanyCode", true));
            editor.txtExportDirectory.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "Directory", true));
            editor.chbExportEnabled.DataBindings.Add(new Binding("Checked", editor.ExportTransferbindingSource, "Enabled", true));
            editor.txtExportIdentifier.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "ServiceIdentifier", true));
            editor.txtExportRemoteFileExtension.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "RemoteFileExtension", true));
            editor.txtExportRemoteDirectory.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "RemoteDirectory", true));
            editor.txtExportFtpPass.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "FtpPassword", true));
            editor.txtExportFileExtension.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "FileExtension", true));
            editor.numericUpDownExportFtpPort.DataBindings.Add(new Binding("Value", editor.ExportTransferbindingSource, "FtpPort", true));
            editor.txtExportFtpServer.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "FtpServer", true));
            editor.txtExportFtpUser.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "FtpUser", true));
            editor.numericUpDownExportSendMode.DataBindings.Add(new Binding("Value", editor.ExportTransferbindingSource, "SendModeInteger", true));
            editor.txtExportTitle.DataBindings.Add(new Binding("Text", editor.ExportTransferbindingSource, "Title", true));
            editor.chbExportTimestamp.DataBindings.Add(new Binding("Checked", editor.ExportTransferbindingSource, "UseTimestamp", true));
            editor.chbExportSecured.DataBindings.Add(new Binding("Checked", editor.ExportTransferbindingSource, "IsSecured", true));
            editor.chbExportZipped.DataBindings.Add(new Binding("Checked", editor.ExportTransferbindingSource, "Zipped", true));

        }

        private void Binding_import()
        {
            // Same pattern for the import list. The two drop-folder text boxes map to
            // ScannedImportFolder and FinvoiceImportFolder.
            editor.ImportTransferbindingSource.DataSource = dal.ImportsList;
            editor.clearDatabindings(editor.groupBoxFtpImport);
            editor.txtImportDirectory.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "Directory", true));
            editor.txtImportDescription.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "Description", true));
            editor.chbImportEnabled.DataBindings.Add(new Binding("Checked", editor.ImportTransferbindingSource, "Enabled", true));
            editor.txtImportFtpPass.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "FtpPassword", true));
            editor.numericUpDownImportFtpPort.DataBindings.Add(new Binding("Value", editor.ImportTransferbindingSource, "FtpPort", true));
            editor.txtImportFtpServer.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "FtpServer", true));
            editor.txtImportFtpUser.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "FtpUser", true));
            editor.txtImportTitle.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "Title", true));
            editor.chbImportBinarymode.DataBindings.Add(new Binding("Checked", editor.ImportTransferbindingSource, "UseBinaryMode", true));
            editor.txtImportPdfDropFolder.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "ScannedImportFolder", true));
            editor.txtImportXmlDropFolder.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "FinvoiceImportFolder", true));
            editor.txtImportFromFtpFolder.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "FromFtpFolder", true));
            editor.txtImportPrimaryExtension.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "FileExtPrimary", true));
            editor.txtImportSecondaryExtension.DataBindings.Add(new Binding("Text", editor.ImportTransferbindingSource, "FileExtSecondary", true));
            editor.chbImportSecured.DataBindings.Add(new Binding("Checked", editor.ImportTransferbindingSource, "IsSecured", true));

        }
        private void Binding_fileCollector()
        {
            // Same pattern for the file collector list, with SendModeInteger bound to a
            // NumericUpDown.Value like the export list.
            editor.FileCollectorTransferbindingSource.DataSource = dal.FilecollectorsList;
            editor.clearDatabindings(editor.groupBoxFileCollector);
            editor.txtFileCollectorAttachmentsdirectory.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "AttachmentsDirectory", true));
            editor.txtFileCollectorDirectory.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "Directory", true));
            editor.txtFileCollectorDescription.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "Description", true));
            editor.txtFileCollectorDomainUser.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "DomainUser", true));
            editor.txtFileCollectorDriveletter.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "DriveLetter", true));
            editor.chbFileCollectorEnabled.DataBindings.Add(new Binding("Checked", editor.FileCollectorTransferbindingSource, "Enabled", true));
            editor.txtFileCollectorFileExtension.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "FileExtension", true));
            editor.txtFileCollectorLogdirectory.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "LogDirectory", true));
            editor.txtFileCollectorPassword.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "Password", true));
            editor.numericUpDownFileCollectorSendMode.DataBindings.Add(new Binding("Value", editor.FileCollectorTransferbindingSource, "SendModeInteger", true));
            editor.txtFileCollectorTargetFolder.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "TargetFolder", true));
            editor.txtFileCollectorTitle.DataBindings.Add(new Binding("Text", editor.FileCollectorTransferbindingSource, "Title", true));
            editor.chbFileCollectorUseMapping.DataBindings.Add(new Binding("Checked", editor.FileCollectorTransferbindingSource, "UseMapping", true));
        }

        #endregion

        #region File Binding Navigator
        /// <summary>
        /// Adding new one FTP transfer Export, Import, Pdf, Xml, FileCollector
        /// Checks current context.
        /// </summary>
        public void BindingNavigatorAdd()
        {
            // The navigator's current BindingSource shows which tab is active. The matching core
            // list gets a new item, and its controls are rebound. If none of the five sources
            // matches, nothing is added, but the position is still moved.
            try
            {
                // Moving focus commits a pending edit in the current control before the list
                // changes, as in Saveas.
                TabPage page = editor.TabPageSelected;
                if (page != null)
                    page.Focus();

                BindingSource bs = editor.transferbindingNavigator.BindingSource;

                if (bs == editor.XmlTransferbindingSource)
                {
                    dal.AddNewXml();

                    Binding_xml();
                }
                else
                    if (bs == editor.PdfTransferbindingSource)
                    {
                        dal.AddNewPdf();

                        Binding_pdf();
                    }
                    else
                        if (bs == editor.ExportTransferbindingSource)
                        {

                            dal.AddNewExport();

                            Binding_export();
                        }
                        else
                            if (bs == editor.ImportTransferbindingSource)
                            {
                                dal.AddNewImport();


                                Binding_import();
                            }
                            else
                                if (bs == editor.FileCollectorTransferbindingSource)
                                {
                                    dal.AddNewFileCollector();


                                    Binding_fileCollector();
                                }
                //Added item move to new position
                var pos = editor.transferbindingNavigator.BindingSource.Count;
                // Position is set to Count, one past the last index. The currency manager clamps
                // it to Count - 1, so the navigator lands on the last item. With three items after
                // the add, 3 becomes index 2.
                editor.transferbindingNavigator.BindingSource.Position = pos;

            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgDeleteTitle);
            }


        }


        public void Copy()
        {
            // Copy only remembers the current position in dal.CopyFromIndex; nothing is duplicated
            // until Paste. The list the position belongs to is not recorded, and Paste later runs
            // against whichever list is active at that time.
            try
            {
                TabPage page = editor.TabPageSelected;
                if (page != null)
                    page.Focus();

                int pos = editor.transferbindingNavigator.BindingSource.Position;
                //copied
                dal.CopyFromIndex = pos;




            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgTitle);
            }

        }

        public void Paste()
        {
            // CopyFromIndex is reset to Clipboard.NONE after this try/catch, so a failed paste
            // also ends the pending copy or cut.
            try
            {
                TabPage page = editor.TabPageSelected;
                if (page != null)
                    page.Focus();

                // The mode is read from the toolbar. A disabled Copy button means copy-paste, and
                // otherwise a disabled Cut button means cut-paste. With both buttons enabled,
                // nothing is pasted.
                if (!editor.copyToolStripButton.Enabled) //copy or cut?
                {
                    BindingSource bs = editor.transferbindingNavigator.BindingSource;

                    if (bs == editor.XmlTransferbindingSource)
                    {
                        // The navigator's current position is the argument. The source index was
                        // stored earlier in dal.CopyFromIndex by Copy.
                        dal.CopyPasteXml(bs.Position);
                        Binding_xml(); 
                    }
                    else
                        if (bs == editor.PdfTransferbindingSource)
                        {
                            dal.CopyPastePdf(bs.Position);
                            Binding_pdf(); 
                        }
                        else
                            if (bs == editor.ExportTransferbindingSource)
                            {

                                dal.CopyPasteExport(bs.Position);
                                Binding_export();
                            }
                            else
                                if (bs == editor.ImportTransferbindingSource)
                                {
                                    dal.CopyPasteImport(bs.Position);

                                    Binding_import();
                                }
                                else
                                    if (bs == editor.FileCollectorTransferbindingSource)
                                    {
                                        dal.CopyPasteFileCollector(bs.Position);

                                        Binding_fileCollector();
                                    }
                    //Added item move to new position
                    var pos = editor.transferbindingNavigator.BindingSource.Count;
                    // As in BindingNavigatorAdd, setting Position to Count settles on the last
                    // item.
                    editor.transferbindingNavigator.BindingSource.Position = pos;
                }
                else if (!editor.cutToolStripButton.Enabled) //copy or cut?
                {
                    BindingSource bs = editor.transferbindingNavigator.BindingSource;

                    if (bs == editor.XmlTransferbindingSource)
                    {
                        // Same dispatch as the copy branch above, calling the cut-paste operation
                        // of the active list instead.
                        dal.CutPasteXml(bs.Position);
                        Binding_xml();
                    }
                    else
                        if (bs == editor.PdfTransferbindingSource)
                        {
                            dal.CutPastePdf(bs.Position);
                            Binding_pdf();
                        }
                        else
                            if (bs == editor.ExportTransferbindingSource)
                            {

                                dal.CutPasteExport(bs.Position);
                                Binding_export();
                            }
                            else
                                if (bs == editor.ImportTransferbindingSource)
                                {
                                    dal.CutPasteImport(bs.Position);

                                    Binding_import();
                                }
                                else
                                    if (bs == editor.FileCollectorTransferbindingSource)
                                    {
                                        dal.CutPasteFileCollector(bs.Position);

                                        Binding_fileCollector();
                                    }
                    //Added item move to new position
                    var pos = editor.transferbindingNavigator.BindingSource.Count;
                    editor.transferbindingNavigator.BindingSource.Position = pos;
                }

            }
            catch (Exception ex)
            {
                editor.ShowErrorBox( ex.ToString(), Resources.ErrorMsgDeleteTitle);
            }

            //copied done
            dal.CopyFromIndex = (int)Config.Globals.Clipboard.NONE;

        }


        #endregion


        #region Settings -tab Actions
        /// <summary>
        /// runs xml file validator
        /// </summary>
        public List<string> RunValidator(ValidatorSettings vs)
        {
            //Reset error list
            List<string> searchErrors = new List<string>();
            // Returns an empty list when no file is loaded. Otherwise a Validator is built from
            // the loaded file and the given switches, its getChangesLog value is returned, and the
            // validator is disposed when the using block ends.
            if (dal.MipsXMLFile != null)
                using (Validator validator = new Validator(dal.MipsXMLFile, vs))
                {
                    // Do validation
                    searchErrors = validator.getChangesLog;

                }


            return searchErrors;
        }
        #endregion

    }

}
