/*
 * Shows the updates a manifest server offers for the editor and the installed services, downloads
 * one selected package on a background thread and starts its installer. The constructor builds the
 * list through UpdatesFromServer, which reads the manifest via GetManifestList and keeps only
 * installed software older than the manifest version; each entry's Index is its row in the list.
 * Download starts worker, whose DownloadClient raises ProcessChanged; client_ProcessChanged then
 * calls SetStatus and UpdateProgressBar, which Invoke onto the UI thread and find the row by that
 * Index. A row whose Status reads Ok can be installed: startInstaller checks the MD5, stops a
 * service package's service and exits the application after launching the setup. runThisInstaller,
 * previousState, previousPercent and workerThread are shared between the UI thread and the
 * download thread.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Valvovio.Mips.Xml.Config;
using Valvovio.Mips.Xml.Config.Validation;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.Lib.Controller;
using Valvovio.Mips.Xml.Editor.Settings;


using Valvovio.Mips.Xml.Editor.Updater.Download;


using Valvovio.Mips.Xml.Editor.Updater.Update;


#endregion

namespace Valvovio.Mips.Xml.Editor.Updater
{
    public class UpdateForm : Form
    {
        #region Fields

        private IContainer components;
        private GroupBox grpDowload;
        private ProgressBar progressBar;
        private Button btnCancel;
        private Button btnDownload;
        private ListView listView;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button btnInstall;
        private Button btnClose;

        /// <summary>
        /// Settings passed to the constructor; they supply the download folder, the update server
        /// URL and manifest file name, and the switch that turns the server query on.
        /// </summary>
        AppconfigSettings appconfig;

        /// <summary>
        /// Starts empty so that, with updates disabled, the constructor still reaches the Count
        /// check and reports that the latest versions are installed.
        /// </summary>
        List<UpdateInfo> downloadUpdateInfos = new List<UpdateInfo>();

        /// <summary>
        /// Last download state handled by client_ProcessChanged, used with previousPercent to skip
        /// repeated progress events; neither field is reset between downloads.
        /// </summary>
        DownloadClientState previousState;

        int previousPercent;

        /// <summary>
        /// The download thread; Cancel, Close and form closing abort it while it is alive.
        /// </summary>
        Thread workerThread;

        /// <summary>
        /// Text of each row's first column, the one that carries the check box, so that column
        /// shows no text.
        /// </summary>
        static String CHECK_INSTALL = string.Empty;

        /// <summary>
        /// Subitem positions of a row, matching the column order added by addHeadersToListView;
        /// Download is the item text itself (subitem 0), so Status is 5 and Duration 6.
        /// </summary>
        private enum ListviewIndex { Download, Name, Published, Version, Installed, Status, Duration }
        /// <summary>
        /// Their ToString names are written into the Status column; listView_SelectedIndexChanged
        /// and btnInstall_Click compare the column with "Ok" to decide that a verified file is
        /// ready to install.
        /// </summary>
        private enum StatusTypes { Ok, Cancel, Error }
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls, asks the server for pending updates when updates are enabled, then
        /// adds one row per update. A file already in the download folder counts as downloaded only
        /// when its MD5 equals the manifest's, so a partial or stale file is offered for download
        /// again. Any exception, for example a non-numeric column width resource, is shown in a
        /// message box and leaves the form with whatever rows were added before it.
        /// </summary>
        public UpdateForm(AppconfigSettings appconfig)
        {
            InitializeComponent();
            try
            {
                this.appconfig = appconfig;
                if (this.appconfig.UpdateEnabled)
                {
                    toolStripStatusLabel1.Text = string.Empty;
                    Text = string.Format(Editor.Resources.UpdateFormTitleDownloadFolder, this.appconfig.DownloadFolder);

                    // Server and manifest failures are reported inside UpdatesFromServer, which
                    // then returns the entries it gathered so far.
                    downloadUpdateInfos = UpdatesFromServer();
                }

                addHeadersToListView();

                // With nothing to update, the form sets its result to OK and closes itself once
                // the message box returns OK.
                if (this.downloadUpdateInfos.Count == 0)
                {
                    if (MessageBox.Show(Editor.Resources.UpdateMsgLatestInstalled, Editor.Resources.UpdateMsgUpdateInfoTitle, MessageBoxButtons.OK) == DialogResult.OK)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    
                }
                else
                {
                    var index = 0;
                    string downloadedFilePath;
                    foreach (var updateInfo in this.downloadUpdateInfos)
                    {
                        // SetStatus finds the row through this Index, so rows must be added in
                        // this same order and never removed or reordered.
                        updateInfo.Index = index;
                        downloadedFilePath = Path.Combine(this.appconfig.DownloadFolder, updateInfo.FileName);
                        if (File.Exists(downloadedFilePath))
                        {
                            if (FolderUtility.GetFileMD5(downloadedFilePath) == updateInfo.Md5)
                            {
                                AddItemToListView(updateInfo, true);
                            }
                            else
                            {
                                AddItemToListView(updateInfo, false);
                            }
                        }
                        else
                        {
                            AddItemToListView(updateInfo, false);
                        }

                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Editor.Resources.ErrorMsgInitTitle);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set when the user confirms install-after-download for a checked row; worker reads it
        /// after the download ends, and btnCancel_Click and startInstaller clear it.
        /// </summary>
        bool runThisInstaller { set; get; }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies sizes and texts from the form's resources and wires the
        /// click and selection handlers; the list view uses check boxes, single full-row selection
        /// and the details view.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UpdateForm));
            grpDowload = new GroupBox();
            btnClose = new Button();
            btnInstall = new Button();
            progressBar = new ProgressBar();
            listView = new ListView();
            btnDownload = new Button();
            btnCancel = new Button();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            grpDowload.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // grpDowload
            // 
            resources.ApplyResources(grpDowload, "grpDowload");
            grpDowload.Controls.Add(btnClose);
            grpDowload.Controls.Add(btnInstall);
            grpDowload.Controls.Add(progressBar);
            grpDowload.Controls.Add(listView);
            grpDowload.Controls.Add(btnDownload);
            grpDowload.Controls.Add(btnCancel);
            grpDowload.Name = "grpDowload";
            grpDowload.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // btnInstall
            // 
            resources.ApplyResources(btnInstall, "btnInstall");
            btnInstall.Name = "btnInstall";
            btnInstall.UseVisualStyleBackColor = true;
            btnInstall.Click += btnInstall_Click;
            // 
            // progressBar
            // 
            resources.ApplyResources(progressBar, "progressBar");
            progressBar.Name = "progressBar";
            progressBar.Style = ProgressBarStyle.Continuous;
            // 
            // listView
            // 
            resources.ApplyResources(listView, "listView");
            listView.CheckBoxes = true;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.SelectedIndexChanged += listView_SelectedIndexChanged;
            // 
            // btnDownload
            // 
            resources.ApplyResources(btnDownload, "btnDownload");
            btnDownload.Name = "btnDownload";
            btnDownload.UseVisualStyleBackColor = true;
            btnDownload.Click += btnDownload_Click;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1 });
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // UpdateForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(statusStrip1);
            Controls.Add(grpDowload);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "UpdateForm";
            grpDowload.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the seven columns in the order ListviewIndex relies on. Widths come from resource
        /// strings parsed with Int32.Parse, which throws FormatException on non-numeric text; the
        /// constructor's catch shows that error.
        /// </summary>
        private void addHeadersToListView()
        {
            listView.Columns.Add(Editor.Resources.UpdateHeaderInstall, Int32.Parse(Editor.Resources.UpdateHeaderInstallW),
                                HorizontalAlignment.Center);
            listView.Columns.Add(Editor.Resources.UpdateHeaderName, Int32.Parse(Editor.Resources.UpdateHeaderNameW),
                                HorizontalAlignment.Left);
            listView.Columns.Add(Editor.Resources.UpdateHeaderPublished, Int32.Parse(Editor.Resources.UpdateHeaderPublishedW),
                                HorizontalAlignment.Left);
            listView.Columns.Add(Editor.Resources.UpdateHeaderVersion, Int32.Parse(Editor.Resources.UpdateHeaderVersionW),
                                HorizontalAlignment.Left);
            listView.Columns.Add(Editor.Resources.UpdateHeaderInstalled, Int32.Parse(Editor.Resources.UpdateHeaderInstalledW),
                                HorizontalAlignment.Left);
            listView.Columns.Add(Editor.Resources.UpdateHeaderStatus, Int32.Parse(Editor.Resources.UpdateHeaderStatusW),
                                HorizontalAlignment.Left);
            listView.Columns.Add(Editor.Resources.UpdateHeaderDuration, Int32.Parse(Editor.Resources.UpdateHeaderDurationW),
                                HorizontalAlignment.Left);
        }

        private void AddItemToListView(UpdateInfo obj,bool isdownloaded)
        {
            var lvi = new ListViewItem();
            lvi.Tag = obj;
            lvi.Checked = false;
            lvi.Text = CHECK_INSTALL;
            lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, obj.SoftwareName.ToString()));
            lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, obj.PublishedDate.ToShortDateString()));
            if (obj.LatestVersion != null)
            {
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(
                                    lvi, string.Format("v{0}.{1}.{2}", obj.LatestVersion.Major, obj.LatestVersion.Minor,
                                                       obj.LatestVersion.Build)));
            }
            else
            {
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, "v?.?.?"));
            }
            if (obj.InstalledVersion != null)
            {
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(
                                    lvi, string.Format("v{0}.{1}.{2}", obj.InstalledVersion.Major,
                                                       obj.InstalledVersion.Minor, obj.InstalledVersion.Build)));
            }
            else
            {
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(
                                    lvi, "v?.?.?"));
            }
            if (isdownloaded)
            {
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, StatusTypes.Ok.ToString()));
            }
            else
            {
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, string.Empty));
            }
            lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, string.Empty));

            listView.Items.Add(lvi);
        }

        /// <summary>
        /// Switches between the Install and Download buttons by the selected row's Status text,
        /// where Ok means a verified file exists. With no selection, the progress bar and status
        /// label are cleared and Download is shown but disabled. Exceptions are ignored.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listView.SelectedIndices.Count > 0)
                {
                    if (listView.SelectedItems[0].SubItems[(int)ListviewIndex.Status].Text.Equals(StatusTypes.Ok.ToString()))
                    {
                        btnDownload.Visible = false;
                        btnCancel.Visible = false;
                        btnInstall.Visible = true;
                        btnInstall.Enabled = true;
                    }
                    else
                    {
                        btnInstall.Visible = false;
                        btnCancel.Visible = false;
                        btnDownload.Visible = true;
                        btnDownload.Enabled = true;
                    }
                }
                else
                {
                    this.progressBar.Value = 0;
                    btnInstall.Visible = false;
                    btnCancel.Visible = false;
                    btnDownload.Visible = true;
                    btnDownload.Enabled = false;
                    toolStripStatusLabel1.Text = string.Empty;

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For a checked row the user is asked whether to install right after downloading, and Yes
        /// sets runThisInstaller. The download then runs on a new thread so the UI keeps
        /// responding; SetUiLock(true) first leaves only Cancel visible. Exceptions are ignored.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView.SelectedIndices.Count > 0)
                {
                    if (listView.SelectedItems[0].Checked)
                    {
                        if (MessageBox.Show(Editor.Resources.UpdateMsgDownloadConfirm, Editor.Resources.UpdateMsgInstallConfirmTitle, MessageBoxButtons.YesNo) ==
                                        DialogResult.Yes)
                        {
                            runThisInstaller = true;
                        }
                    }
                    if (!listView.SelectedItems[0].SubItems[(int)ListviewIndex.Status].Text.Equals(StatusTypes.Ok))
                    {
                        var obj = listView.SelectedItems[0].Tag as UpdateInfo;
                        if (obj != null)
                        {
                            SetUiLock(true);
                            // The UpdateInfo is passed as the thread argument and cast back in
                            // worker.
                            workerThread = new Thread(worker);
                            workerThread.Name = "DownloadClient";
                            workerThread.Start(obj);
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Aborting raises ThreadAbortException inside worker, which marks the row Cancel and
        /// unlocks the UI. Download stays disabled until the selection changes, and
        /// install-after-download is turned off.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (workerThread != null)
                {
                    if (workerThread.IsAlive)
                    {
                        workerThread.Abort();
                    }
                }
                btnInstall.Visible = false;
                btnCancel.Visible = false;
                btnDownload.Visible = true;
                btnDownload.Enabled = false;
                runThisInstaller = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), Editor.Resources.UpdateMsgDownloadCancelled);
            }
        }

        /// <summary>
        /// Runs the installer only for a row whose Status is Ok, after the user confirms the
        /// install folder named in the message; startInstaller checks the file and its MD5 again
        /// before starting it.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            
            try
            {
                if (listView.SelectedIndices.Count > 0)
                {
                    if (listView.SelectedItems[0].SubItems[(int)ListviewIndex.Status].Text.Equals(StatusTypes.Ok.ToString()))
                    {
                        var obj = listView.SelectedItems[0].Tag as UpdateInfo;
                        if (obj != null)
                        {
                            var msg = string.Format(Editor.Resources.UpdateMsgInstallConfirm, obj.InstallFolder);

                            if (MessageBox.Show(msg, Editor.Resources.UpdateMsgInstallConfirmTitle, MessageBoxButtons.YesNo)
                                == DialogResult.Yes)
                            {
                                startInstaller(obj);
                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), Editor.Resources.ErrorMsgTitle);
            }
            
           
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // a download still running is cancelled, whichever way the window is closed
            if (workerThread != null && workerThread.IsAlive)
            {
                workerThread.Abort();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Close runs in finally so the form closes even if the abort throws; Close then reaches
        /// OnFormClosing, which checks the thread again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (workerThread != null)
                {
                    if (workerThread.IsAlive)
                    {
                        workerThread.Abort();
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                Close();
            }
        }
        /// <summary>
        /// Body of the download thread; progress reaches the form through ProcessChanged events
        /// handled by client_ProcessChanged. On .NET Framework a caught ThreadAbortException is
        /// raised again at the end of its catch block, so after a cancel the finally still runs but
        /// the install step below does not.
        /// </summary>
        private void worker(object data)
        {
            var updateInfo = data as UpdateInfo;
            if (updateInfo != null)
            {
                try
                {
                    using (var downloadClient = new DownloadClient(updateInfo.FullDownloadPath, appconfig.DownloadFolder))
                    {
                        // Percent -1 makes SetStatus write the empty status and duration into the
                        // row while the label shows the initializing text.
                        SetStatus(Editor.Resources.DCStateInitializing, -1, string.Empty, string.Empty, updateInfo.Index, string.Empty);
                        downloadClient.ProcessChanged += client_ProcessChanged;
                        downloadClient.DownloadFile(updateInfo);
                        downloadClient.ProcessChanged -= client_ProcessChanged;

                    }
                }
                catch (ThreadAbortException ex)
                {
                    SetStatus(Editor.Resources.DCStateCancel, -1, StatusTypes.Cancel.ToString(), string.Empty,updateInfo.Index, ex.ToString());
                    
                }
                catch (Exception ex)
                {
                    SetStatus(Editor.Resources.DCStateError, -1, StatusTypes.Error.ToString(), string.Empty, updateInfo.Index, ex.ToString());
                }
                finally
                {
                    // Runs on every outcome, so Cancel is hidden and Download shown, disabled,
                    // again.
                    SetUiLock(false);
                }
                // Reached after DownloadFile returns or an ordinary exception is caught;
                // startInstaller verifies the file's MD5 itself, so a failed download starts
                // nothing.
                if (runThisInstaller)
                {
                    startInstaller(updateInfo);
                }
            }
        }

        /// <summary>
        /// Turns each download event into row, label and progress-bar updates. Percent is processed
        /// over total bytes, e.g. 512 of 2048 bytes gives 25, and a total of 0 gives 0. A null
        /// argument and any other exception are swallowed here, so display problems do not reach
        /// the download.
        /// </summary>
        public void client_ProcessChanged(object sender, DownloadClientEventArgs e)
        {
            try
            {
                if (e == null)
                {
                    throw new ArgumentNullException("e");
                }

                double percentComplete;
                var index = e.Index;
                if (e.TotalBytes == 0)
                {
                    percentComplete = 0;
                }
                else
                {
                    percentComplete = (double)e.ProcessedBytes / e.TotalBytes * 100d;
                }
                // a repeated state is shown once, except that while receiving the status follows each whole percent
                if (e.State == previousState && (e.State != DownloadClientState.Receiving || (int)percentComplete == previousPercent))
                    return;
                // Example: while Receiving, 25.4 and then 25.9 both truncate to 25, so the second
                // event returned early; 26.1 is shown and stored as 26.
                previousPercent = (int)percentComplete;
                switch (e.State)
                {
                    // Percent 0 puts 0.00% in the Status column.
                    case DownloadClientState.Idle:
                        SetStatus(string.Empty, 0, string.Empty, string.Empty, index, string.Empty);
                        break;
                    // The 200 ms sleeps pause the thread that raised the event, right after this
                    // state is shown.
                    case DownloadClientState.Connecting:
                        SetStatus(Editor.Resources.DCStateConnecting, -1, string.Empty, e.Elapsed, index, string.Empty);
                        System.Threading.Thread.Sleep(200);
                        break;
                    case DownloadClientState.Sending:
                        SetStatus(Editor.Resources.DCStateSending + "(" + percentComplete.ToString("N2") + "%)...",
                                    percentComplete, string.Empty, e.Elapsed, index, string.Empty);
                        UpdateProgressBar((int)percentComplete);
                        break;
                    case DownloadClientState.WaitingResponse:
                        SetStatus(Editor.Resources.DCStateWaitingResponse, -1, string.Empty, e.Elapsed, index, string.Empty);
                        System.Threading.Thread.Sleep(200);
                        break;
                    // previousState still holds the last event's state here, so only the first
                    // Receiving event of a run sleeps.
                    case DownloadClientState.Receiving:
                        SetStatus(Editor.Resources.DCStateReceiving, percentComplete, string.Empty, e.Elapsed, index, string.Empty);
                        UpdateProgressBar((int)percentComplete);
                        if (e.State != previousState)
                            System.Threading.Thread.Sleep(200);
                        break;
                    case DownloadClientState.Error:
                        SetStatus(Editor.Resources.DCStateError, -1, StatusTypes.Error.ToString(), e.Elapsed, index, e.Error);
                        break;
                    // 100 with Ok marks the row ready to install; 200 is clamped by
                    // ProgressBarUpdate to a full bar.
                    case DownloadClientState.Completed:
                        SetStatus(Editor.Resources.DCStateCompleted, 100, StatusTypes.Ok.ToString(), e.Elapsed, index, string.Empty);
                        UpdateProgressBar(200);
                        break;
                    // -1 switches the bar to marquee style while the row's Status becomes Cancel.
                    case DownloadClientState.Cancel:
                        SetStatus(Editor.Resources.DCStateCancel, -1, StatusTypes.Cancel.ToString(), e.Elapsed, index, e.Error);
                        UpdateProgressBar(-1);
                        break;
                    default:
                        SetStatus(string.Empty, 0, string.Empty, string.Empty, index, string.Empty);
                        break;
                }

                // Stored only after the switch succeeds, so if SetStatus throws, the old state
                // stays and the next identical event is shown again.
                previousState = e.State;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes one row's Status and Duration and the status-bar label. From the download thread
        /// it uses Invoke, which blocks the caller until the UI thread has run the same call. index
        /// must be a current row, i.e. an UpdateInfo.Index; error may be null, and when non-empty
        /// it replaces messageText in the label.
        /// </summary>
        private  void SetStatus(String messageText, double percent, String statusText, String durationText, Int32 index, String error)
        {
            if (messageText == null)
            {
                throw new ArgumentNullException("messageText");
            }

            if (statusText == null)
            {
                throw new ArgumentNullException("statusText");
            }

            if (durationText == null)
            {
                throw new ArgumentNullException("durationText");
            }

            if (InvokeRequired)
            {
                Invoke(new SetStatusDelegate(SetStatus), new object[] { messageText, percent, statusText, durationText, index, error });
                return;
            }

            if (!String.IsNullOrEmpty(error))
            {
                toolStripStatusLabel1.Text = error;
            }
            else
            {
                toolStripStatusLabel1.Text = messageText;
            }

            // Values above 100 are treated as 100, so they also write statusText.
            if (percent > 100)
            {
                percent = 100;
            }

            // Negative percent and exactly 100 write statusText; anything in between writes the
            // percent, e.g. 42.5 becomes 42.50% with the current culture's decimal separator.
            if (percent < 0)
            {
                listView.Items[index].SubItems[(int)ListviewIndex.Status].Text = statusText;
                listView.Items[index].SubItems[(int)ListviewIndex.Duration].Text = durationText;
            }
            else if (percent == 100)
            {
                listView.Items[index].SubItems[(int)ListviewIndex.Status].Text = statusText;
                listView.Items[index].SubItems[(int)ListviewIndex.Duration].Text = durationText;
            }
            else
            {
                listView.Items[index].SubItems[(int)ListviewIndex.Status].Text = percent.ToString("N2") + "%";
                listView.Items[index].SubItems[(int)ListviewIndex.Duration].Text = durationText;
            }
        }
        /// <summary>
        /// Marshals to the UI thread when needed; like SetStatus, Invoke waits until the update has
        /// run.
        /// </summary>
        private void UpdateProgressBar(Int32 percentDone)
        {
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new SetProgressBarCallback(ProgressBarUpdate), new object[] { percentDone });
            }
            else
            {
                ProgressBarUpdate(percentDone);
            }
        }
        /// <summary>
        /// Negative values switch to an animated marquee without touching Value; 0 to 100 sets
        /// Value in continuous style; larger values fill the bar.
        /// </summary>
        private void ProgressBarUpdate(Int32 percentDone)
        {
            
            if (percentDone < 0)
            {
                progressBar.Style = ProgressBarStyle.Marquee;
                return;
            }
            progressBar.Style = ProgressBarStyle.Continuous;
            
            if (percentDone > 100)
            {
                progressBar.Value = 100;
                return;
            }
            progressBar.Value = percentDone;
        }
      

        
        /// <summary>
        /// Starts the downloaded setup only if the download folder and file exist and the file's
        /// MD5 matches the manifest; otherwise nothing starts and no message appears. For a service
        /// package the service is first stopped through MipsServiceController, with its state
        /// changes shown in the status label. Errors go to the label, and install-after-download is
        /// cleared on every path.
        /// </summary>
        private void startInstaller(UpdateInfo obj)
        {
            try
            {
                var setupFilePath = Path.Combine(appconfig.DownloadFolder, obj.FileName);

                // check directories and files exist and the file matches the manifest checksum
                if (Directory.Exists(appconfig.DownloadFolder) && File.Exists(setupFilePath)
                    && FolderUtility.GetFileMD5(setupFilePath) == obj.Md5)
                {
                    if (obj.SoftwareName == Globals.ServiceName.EDITOR)
                    {
                        using (var process = new System.Diagnostics.Process())
                        {
                            process.StartInfo.FileName = setupFilePath;
                            process.Start();
                            // Exit is called once the setup process has started; the setup runs on
                            // as its own process.
                            System.Windows.Forms.Application.Exit();
                        }
                    }
                    else
                    {
                        // Stopping is best effort: any exception is swallowed, the controller is
                        // disposed, and the setup is started whether or not the service stopped.
                        MipsServiceController msc = null;
                        try
                        {
                            msc = new MipsServiceController(obj.SoftwareName, obj.InstallFolder, obj.InstalledVersion, obj.InstalledPath);
                            msc.Changed += MipsServiceController_State_Changed;
                            if (msc.IsRunning())
                            {
                                msc.MakeStop();
                            }
                            msc.Changed -= MipsServiceController_State_Changed;
                        }
                        catch { }
                        finally
                        {
                            if (msc != null)
                                msc.Dispose();
                            
                        }

                        using (var process = new System.Diagnostics.Process())
                        {
                            process.StartInfo.FileName = setupFilePath;
                            process.Start();
                            System.Windows.Forms.Application.Exit();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                SetStatus(exc.Message);
            }
            this.runThisInstaller = false;
        }
        /// <summary>
        /// Reports the controller's current service status under a display name for each known
        /// service; other service names produce no message.
        /// </summary>
        private void MipsServiceController_State_Changed(object sender, EventArgs e)
        {
            var controller = sender as MipsServiceController;

            if(controller != null)
            {
                switch(controller.MipsEnumServiceName)
                {
                    
                    case Globals.ServiceName.MIPS:
                        SetStatus(String.Format(Editor.Resources.UpdateFormInstallingAndstoppingState, "Invoice Processing Service", controller.ServiceStatus));
                        break;
                    case Globals.ServiceName.MIPS2:
                        SetStatus(String.Format(Editor.Resources.UpdateFormInstallingAndstoppingState, "Invoice Processing Service 2", controller.ServiceStatus));
                        break;
                    case Globals.ServiceName.VALVOVIOFTPEXPORT:
                        SetStatus(String.Format(Editor.Resources.UpdateFormInstallingAndstoppingState, "FTP Export Service", controller.ServiceStatus));
                        break;
                    case Globals.ServiceName.VALVOVIOFTPIMPORT:
                        SetStatus(String.Format(Editor.Resources.UpdateFormInstallingAndstoppingState, "FTP Import Service", controller.ServiceStatus));
                        break;
                    case Globals.ServiceName.VALVOVIOFILECOLLECTOR:
                        SetStatus(String.Format(Editor.Resources.UpdateFormInstallingAndstoppingState, "File Collector Service", controller.ServiceStatus));
                        break;
                }
            }
        }


        /// <summary>
        /// Overload for service and installer messages: only the status-bar label changes,
        /// marshalled to the UI thread.
        /// </summary>
        private void SetStatus(String serviceStatusText)
        {
            if (serviceStatusText == null)
            {
                throw new ArgumentNullException("statusText");
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new SetControllerStateDelegate(SetStatus), new object[] { serviceStatusText });
                return;
            }
            toolStripStatusLabel1.Text = serviceStatusText;
        }

        /// <summary>
        /// Locked leaves only Cancel visible and enabled. Unlocked hides Install and Cancel and
        /// shows Download disabled until listView_SelectedIndexChanged runs.
        /// </summary>
        private void SetUiLock(bool lockControls)
        {
            if (this.InvokeRequired)
            {
                Invoke(new SetUiLockDelegate(SetUiLock), new object[] { lockControls });
                return;
            }

            if (lockControls)
            {
                btnDownload.Visible = !lockControls;
                btnInstall.Visible = !lockControls;
                btnCancel.Visible = true;
                btnCancel.Enabled = true;
            }
            else
            {
                btnInstall.Visible = lockControls;
                btnCancel.Visible = lockControls;
                btnDownload.Visible = !lockControls;
                btnDownload.Enabled = lockControls;
            }
        }

        
        /// <summary>
        /// Returns the manifest's entries. When the manifest URL answers, the file is downloaded to
        /// the temp folder and loaded. A connectivity error text or a download error raises
        /// ManifestException; a failed check without error text returns an empty UpdateInfoList's
        /// entries. Every exception, its own included, leaves wrapped in a new ManifestException
        /// holding the full exception text.
        /// </summary>
        private List<UpdateInfo> GetManifestList()
        {
            var manifestFilePath = string.Empty;

            try
            {
                var error = string.Empty;
                if (ConnectionUtility.IsHttpConnected(appconfig.UpdateServerDownloadUrl + appconfig.UpdateServerFilename, out error))
                {
                    error = string.Empty;
                    using (var client = new DownloadClient(appconfig.UpdateServerDownloadUrl, Path.GetTempPath()))
                    {
                        manifestFilePath = client.DownloadFile(appconfig.UpdateServerFilename, out error);
                        if (!string.IsNullOrEmpty(error))
                        {
                            throw new ManifestException(error);
                        }
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(error))
                    {
                        throw new ManifestException(error);
                    }
                }

                if (!string.IsNullOrEmpty(manifestFilePath))
                {
                    var manifest = UpdateInfoList.Load(manifestFilePath);
                    return manifest.GetUpdateInfoList();
                }
            }
            catch (Exception ex)
            {
                throw new ManifestException(ex.ToString());
            }
            var manifestInfo = new UpdateInfoList();
            return manifestInfo.GetUpdateInfoList();
        }

        /// <summary>
        /// Keeps only manifest entries whose software is installed here and older than the
        /// manifest's latest version, filling in installed path and version and the download URL.
        /// Services count as installed only when registered as Windows services; the editor's
        /// version is read from its exe in the application folder. Example: installed 1.2.0 against
        /// latest 1.3.0 is kept, equal versions are dropped. On an error a message box is shown and
        /// the entries gathered so far are returned.
        /// </summary>
        private List<UpdateInfo> UpdatesFromServer()
        {
            var updateInfoList = new List<UpdateInfo>();
            try
            {
                Version installedVersion = null;
                var installedPath = string.Empty;

                foreach (var manifestInfo in GetManifestList())
                {
                    switch (manifestInfo.SoftwareName)
                    {
                        case Globals.ServiceName.MIPS:
                            if (ServicesUtility.IsInstalledWindowsService(Globals.ServiceName.MIPS))
                            {
                                installedPath = ServicesUtility.getServiceExeInstallPath(Globals.ServiceName.MIPS);
                                installedVersion = FolderUtility.GetApplicationVersionFromExePath(installedPath);
                            }
                            break;
                        case Globals.ServiceName.MIPS2:
                            if (ServicesUtility.IsInstalledWindowsService(Globals.ServiceName.MIPS2))
                            {
                                installedPath = ServicesUtility.getServiceExeInstallPath(Globals.ServiceName.MIPS2);
                                installedVersion = FolderUtility.GetApplicationVersionFromExePath(installedPath);
                            }
                            break;
                        case Globals.ServiceName.VALVOVIOFTPEXPORT:
                            if (ServicesUtility.IsInstalledWindowsService(Globals.ServiceName.VALVOVIOFTPEXPORT))
                            {
                                installedPath = ServicesUtility.getServiceExeInstallPath(Globals.ServiceName.VALVOVIOFTPEXPORT);
                                installedVersion = FolderUtility.GetApplicationVersionFromExePath(installedPath);
                            }
                            break;
                        case Globals.ServiceName.VALVOVIOFTPIMPORT:
                            if (ServicesUtility.IsInstalledWindowsService(Globals.ServiceName.VALVOVIOFTPIMPORT))
                            {
                                installedPath = ServicesUtility.getServiceExeInstallPath(Globals.ServiceName.VALVOVIOFTPIMPORT);
                                installedVersion = FolderUtility.GetApplicationVersionFromExePath(installedPath);
                            }
                            break;
                        case Globals.ServiceName.VALVOVIOFILECOLLECTOR:
                            if (ServicesUtility.IsInstalledWindowsService(Globals.ServiceName.VALVOVIOFILECOLLECTOR))
                            {
                                installedPath = ServicesUtility.getServiceExeInstallPath(Globals.ServiceName.VALVOVIOFILECOLLECTOR);
                                installedVersion = FolderUtility.GetApplicationVersionFromExePath(installedPath);
                            }
                            break;
                        case Globals.ServiceName.EDITOR:
                            // Ui version is from installation folder
                            installedPath = Path.Combine(Application.Path, "MipsXmlEditor.exe");
                            installedVersion = FolderUtility.GetApplicationVersionFromExePath(installedPath);
                            break;
                        default:
                            // Unknown software names leave installedVersion null, so the entry is
                            // skipped after the message.
                            MessageBox.Show(Editor.Resources.UpdateMsgNotImplementedAnnouncement);
                            break;
                    }

                    if (installedVersion != null && !string.IsNullOrEmpty(installedPath))
                    {
                        manifestInfo.InstalledVersion = installedVersion;
                        manifestInfo.InstalledPath = installedPath;

                        if (installedVersion < manifestInfo.LatestVersion)
                        {
                            manifestInfo.DownloadUrl = appconfig.UpdateServerDownloadUrl;
                            updateInfoList.Add(manifestInfo);
                        }
                    }
                    // Reset so one entry's installed data never carries over to the next.
                    installedPath = string.Empty;
                    installedVersion = null;
                }
            }
            catch (ManifestException ex)
            {
                MessageBox.Show(ex.ToString(), Editor.Resources.UpdateMsgManifestErrorTitle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Editor.Resources.UpdateMsgUpdateInfoTitle);
            }

            return updateInfoList;
        }
        
        
        #endregion

        #region Methods Delegates

        /// <summary>
        /// Delegate types for Control.Invoke, matching the SetStatus overloads, ProgressBarUpdate
        /// and SetUiLock that they marshal onto the UI thread.
        /// </summary>
        private delegate void SetControllerStateDelegate(String serviceStatusText);

        private delegate void SetProgressBarCallback(Int32 percentDone);
        private delegate void SetStatusDelegate(String messageText, double percent, String statusText, String durationText, Int32 index, String error);

        private delegate void SetUiLockDelegate(Boolean lockControls);

        #endregion
    }
}
