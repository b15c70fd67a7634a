using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

using static Valvovio.Mips.Xml.Config.Globals;

using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Config.Validation;

using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.Lib.Controller;

using SearchLogs = Valvovio.Mips.Xml.Editor.SearchLogs;
using XmlConverter = Valvovio.Mips.Xml.Editor.XmlConverter;

using Valvovio.Mips.Xml.Editor.Settings;

namespace Valvovio.Mips.Xml.Editor
{
    public class EditorForm : Form
    {
        #region workbench

        // nested classname : SearchItem

        internal class SearchItem
        {
            public int ItemIndex { get; set; }
            public int Number { get; set; }
            public string ItemText { get; set; }
            public SearchItem(int itemindex, int number, string itemtext)
            {
                ItemIndex = itemindex;
                Number = number;
                ItemText = itemtext;
            }
            public override string ToString()
            {
                return string.Format("{0} : {1}", Number, ItemText);
            }
        }


        #endregion workbench

        #region Components
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.BindingNavigator transferbindingNavigator;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        internal TabPage tabPageXml;
        internal GroupBox groupBoxXml;
        private Label lblXmlDirectory;
        internal System.Windows.Forms.CheckBox chbXmlEnabled;
        internal System.Windows.Forms.TextBox txtXmlDirectory;
        internal System.Windows.Forms.CheckBox chbXmlRequirePdf;
        private Label lblXmlTitle;
        internal TabPage tabPageFTPExport;
        internal System.Windows.Forms.BindingSource XmlTransferbindingSource;
        internal System.Windows.Forms.BindingSource PdfTransferbindingSource;
        internal System.Windows.Forms.TextBox txtXmlTitle;
        private Label lblXmlUrl;
        internal System.Windows.Forms.TextBox txtXmlUrl;
        private Label lblXmlFinvoice;
        internal System.Windows.Forms.TextBox txtXmlFinvoice;
        private ToolStripButton openToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem mnuOpenToolStripMenuItem;
        private ToolStripMenuItem mnuSaveToolStripMenuItem;
        private ToolStripMenuItem mnuSettingsToolStripMenuItem;
        private ToolStripMenuItem mnuCloseToolStripMenuItem;
        internal System.Windows.Forms.BindingSource ExportTransferbindingSource;

        internal System.Windows.Forms.BindingSource ImportTransferbindingSource;
        internal GroupBox groupBoxFtpExport;
        internal System.Windows.Forms.CheckBox chbExportTimestamp;
        private Label lblExportAttachmentsDirectory;
        internal System.Windows.Forms.TextBox txtExportAttachmentsDirectory;
        private Label lblExportFtpPass;
        internal System.Windows.Forms.TextBox txtExportFtpPass;
        private Label lblExportFtpUser;
        internal System.Windows.Forms.TextBox txtExportFtpUser;
        private Label lblExportFtpPort;
        private Label lblExportFtpServer;
        internal System.Windows.Forms.TextBox txtExportFtpServer;
        private Label lblExportSendmode;
        internal System.Windows.Forms.CheckBox chbExportBinarymode;
        private Label lblExportRemoteFileExtension;
        internal System.Windows.Forms.TextBox txtExportRemoteFileExtension;
        private Label lblExportIdentifier;
        internal System.Windows.Forms.TextBox txtExportIdentifier;
        internal System.Windows.Forms.TextBox txtExportTitle;
        private Label lblExportDirectory;
        internal System.Windows.Forms.CheckBox chbExportEnabled;
        internal System.Windows.Forms.TextBox txtExportDirectory;
        private Label lblExportTitle;
        internal TabPage tabPageSettings;
        internal GroupBox groupBoxSettingsValues;
        private Label lblSettingsQuarantineTime;
        private Label lblSettingsArchivingDays;
        private Label lblSettingsDelay;
        internal GroupBox groupBoxSettingsEmail;
        internal System.Windows.Forms.CheckBox chbEmailEnabled;
        internal System.Windows.Forms.TextBox txtEmailServer;
        internal System.Windows.Forms.TextBox txtEmailSubject;
        internal System.Windows.Forms.TextBox txtEmailSender;
        private Label lblEmailServer;
        private Label lblEmailSubject;
        private Label lblEmailReceivers;
        private Label lblEmailSender;
        private ToolStripMenuItem mnuNewToolStripMenuItem;
        private ToolStripMenuItem mnuSaveAsToolStripMenuItem;
        internal TabPage tabPagePdf;
        internal GroupBox groupBoxPdf;
        private Label lblPdfDistrict;
        internal System.Windows.Forms.TextBox txtPdfDistrictinfo;
        private Label lblPdfGuid;
        internal System.Windows.Forms.TextBox txtPdfGuid;
        private Label lblPdfUrl;
        internal System.Windows.Forms.TextBox txtPdfUrl;
        internal System.Windows.Forms.TextBox txtPdfTitle;
        private Label lblPdfDirectory;
        internal System.Windows.Forms.CheckBox chbPdfEnabled;
        internal System.Windows.Forms.TextBox txtPdfDirectory;
        private Label lblPdfTitle;
        internal TabPage tabPageFTPImport;
        internal GroupBox groupBoxFtpImport;
        internal System.Windows.Forms.CheckBox chbImportBinarymode;
        private Label lblImportFtpPass;
        internal System.Windows.Forms.TextBox txtImportFtpPass;
        private Label lblImportFtpUser;
        internal System.Windows.Forms.TextBox txtImportFtpUser;
        private Label lblImportFtpPort;
        private Label lblImportFtpServer;
        internal System.Windows.Forms.TextBox txtImportFtpServer;
        internal System.Windows.Forms.TextBox txtImportTitle;
        private Label lblImportDirectory;
        internal System.Windows.Forms.CheckBox chbImportEnabled;
        internal System.Windows.Forms.TextBox txtImportDirectory;
        private Label lblImportTitle;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelIniPath;
        private Label lblImportXmlImportFolder;
        internal System.Windows.Forms.TextBox txtImportXmlDropFolder;
        private Label lblImportPdfImportFolder;
        internal System.Windows.Forms.TextBox txtImportPdfDropFolder;
        private Label lblImportFromFtpFolder;
        internal System.Windows.Forms.TextBox txtImportFromFtpFolder;
        private ToolStripButton newToolStripButton;
        private ToolStripButton saveToolStripButton;
        private Label lblExportCompanycode;
        internal System.Windows.Forms.TextBox txtExportCompanycode;
        private Label lblExportRemoteDirectory;
        internal System.Windows.Forms.TextBox txtExportRemoteDirectory;
        private ToolStripMenuItem mnuValidateToolStripMenuItem;
        private ToolStripMenuItem mnuValidateFileToolStripMenuItem;
        internal TabPage tabPageFileCollector;
        internal System.Windows.Forms.BindingSource FileCollectorTransferbindingSource = null;
        internal System.Windows.Forms.GroupBox groupBoxFileCollector;
        private Label lblFileCollectorFileextension;
        internal System.Windows.Forms.TextBox txtFileCollectorFileExtension;
        private Label lblFileCollectorLogdirectory;
        internal System.Windows.Forms.TextBox txtFileCollectorLogdirectory;
        private Label lblFileCollectorAttachmentsdirectory;
        internal System.Windows.Forms.TextBox txtFileCollectorAttachmentsdirectory;
        internal System.Windows.Forms.TextBox txtFileCollectorTitle;
        private Label lblFileCollectorDirectory;
        internal CheckBox chbFileCollectorEnabled;
        internal System.Windows.Forms.TextBox txtFileCollectorDirectory;
        private Label lblFileCollectorTitle;
        private Label lblFileCollectorSendmode;
        internal TextBox txtFileCollectorDriveletter;
        private Label lblFileCollectorDriveletter;
        internal TextBox txtFileCollectorPassword;
        private Label lblFileCollectorPassword;
        internal TextBox txtFileCollectorDomainUser;
        private Label lblFileCollectorDomainUser;
        internal System.Windows.Forms.CheckBox chbFileCollectorUseMapping;
        private Label lblSettingsFtpIntervalMinutes;
        private ToolStripMenuItem mnuInfoFormToolStripMenuItem;
        internal System.Windows.Forms.Button btnXmlDirectory;
        internal System.Windows.Forms.Button btnPdfDirectory;
        internal System.Windows.Forms.Button btnExportDirectory;
        internal System.Windows.Forms.Button btnImportDirectory;
        internal System.Windows.Forms.Button btnFileLogDirectory;
        internal System.Windows.Forms.Button btnFileAttachmentsDirectory;
        internal System.Windows.Forms.Button btnFileDirectory;
        internal NumericUpDown numericUpDownDelaySeconds;
        private Label label1;
        internal NumericUpDown numericUpDownArchivingdays;
        internal NumericUpDown numericUpDownFtpIntervalMinutes;
        internal NumericUpDown numericUpDownQuarantineTimeMinutes;
        internal NumericUpDown numericUpDownQuarantineTimeHours;
        internal Label label2;
        internal NumericUpDown numericUpDownExportSendMode;
        internal NumericUpDown numericUpDownExportFtpPort;
        internal NumericUpDown numericUpDownImportFtpPort;
        internal NumericUpDown numericUpDownFileCollectorSendMode;
        internal TextBox txtFileCollectorTargetFolder;
        private Label lblFileCollectorTargetFolder;
        private ToolStripStatusLabel toolStripStatusLabelChanges;
        private ToolStripMenuItem mnuDefaultTextToolStripMenuItem;
        private Label lblXmlDescription;
        internal System.Windows.Forms.TextBox txtXmlDescription;
        internal System.Windows.Forms.TextBox txtPdfDescription;
        private Label lblPdfDescription;
        internal System.Windows.Forms.TextBox txtExportDescription;
        private Label lblExportDescription;
        internal System.Windows.Forms.TextBox txtImportDescription;
        private Label lblImportDescription;
        internal System.Windows.Forms.TextBox txtFileCollectorDescription;
        private Label lblFileCollectorDescription;
        internal System.Windows.Forms.TextBox txtImportSecondaryExtension;
        private Label lblImportSecondaryExtension;
        internal System.Windows.Forms.TextBox txtImportPrimaryExtension;
        private Label lblImportPrimaryExtension;
        private ToolStripMenuItem showAllTabsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ListBox lstEmailReceivers;
        internal System.Windows.Forms.CheckBox chbExportSecured;
        internal System.Windows.Forms.CheckBox chbImportSecured;
        internal System.Windows.Forms.Button btnEmailRemove;
        internal System.Windows.Forms.Button btnEmailAdd;
        internal TextBox txtEmailNewAddress;
        internal System.Windows.Forms.CheckBox chbExportZipped;
        internal System.Windows.Forms.Button btnEmailClear;
        private ToolStripMenuItem mnuCheckUpdateToolStripMenuItem;
        private ToolStripMenuItem mnuAboutToolStripMenuItem;
        internal System.Windows.Forms.GroupBox groupBoxSettingsValidation;
        internal System.Windows.Forms.CheckBox chbValidationIsValidation;
        internal System.Windows.Forms.CheckBox chbValidationIsAttachmentfolder;
        internal System.Windows.Forms.CheckBox chbValidationIsDirectory;
        internal TabControl tabControl1;
        internal ToolStripMenuItem serviceToolStripMenuItem;
        public Timer timer1;
        internal ToolStripButton copyToolStripButton;
        internal ToolStripButton pasteToolStripButton;
        internal ToolStripButton cutToolStripButton;
        private Label lblExportFileExtension;
        internal TextBox txtExportFileExtension;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem xmlConverterToolStripMenuItem;
        private ToolStripMenuItem searchLogsToolStripMenuItem;
        internal ToolStripMenuItem mnuMips2StatusToolStripMenuItem;
        internal ToolStripMenuItem mnuMips2StartToolStripMenuItem;
        internal ToolStripMenuItem mnuMips2StopToolStripMenuItem;
        internal ToolStripMenuItem mnuMips2LogsToolStripMenuItem;
        internal ToolStripSeparator mnuMips2ToolStripSeparator;
        internal ToolStripMenuItem mnuFtpExportStatusToolStripMenuItem;
        internal ToolStripMenuItem mnuFtpExportStartToolStripMenuItem;
        internal ToolStripMenuItem mnuFtpExportStopToolStripMenuItem;
        internal ToolStripMenuItem mnuFtpExportLogsToolStripMenuItem;
        internal ToolStripSeparator mnuFtpExportToolStripSeparator;
        internal ToolStripMenuItem mnuFtpImportStatusToolStripMenuItem;
        internal ToolStripMenuItem mnuFtpImportStartToolStripMenuItem;
        internal ToolStripMenuItem mnuFtpImportStopToolStripMenuItem;
        internal ToolStripMenuItem mnuFtpImportLogsToolStripMenuItem;
        internal ToolStripSeparator mnuFtpImportToolStripSeparator;
        internal ToolStripMenuItem mnuFileCollectorStatusToolStripMenuItem;
        internal ToolStripMenuItem mnuFileCollectorStartToolStripMenuItem;
        internal ToolStripMenuItem mnuFileCollectorStopToolStripMenuItem;
        internal ToolStripMenuItem mnuFileCollectorLogsToolStripMenuItem;
        internal ToolStripSeparator mnuFileCollectorToolStripSeparator;
        internal ToolStripMenuItem mnuMipsStatusToolStripMenuItem;
        internal ToolStripMenuItem mnuMipsStartToolStripMenuItem;
        internal ToolStripMenuItem mnuMipsStopToolStripMenuItem;
        internal ToolStripMenuItem mnuMipsLogsToolStripMenuItem;
        internal ToolStripSeparator mnuMipsToolStripSeparator;
        private ToolStripComboBox toolStripComboBoxSearch;
        private ToolStripLabel toolStripLabelSearch;
        private ToolStripLabel toolStripLabelClear;
        private ToolStrip toolStrip1;
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
            this.transferbindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageXml = new System.Windows.Forms.TabPage();
            this.groupBoxXml = new System.Windows.Forms.GroupBox();
            this.lblXmlDescription = new System.Windows.Forms.Label();
            this.txtXmlDescription = new System.Windows.Forms.TextBox();
            this.btnXmlDirectory = new System.Windows.Forms.Button();
            this.lblXmlFinvoice = new System.Windows.Forms.Label();
            this.txtXmlFinvoice = new System.Windows.Forms.TextBox();
            this.lblXmlUrl = new System.Windows.Forms.Label();
            this.txtXmlUrl = new System.Windows.Forms.TextBox();
            this.txtXmlTitle = new System.Windows.Forms.TextBox();
            this.lblXmlDirectory = new System.Windows.Forms.Label();
            this.chbXmlEnabled = new System.Windows.Forms.CheckBox();
            this.txtXmlDirectory = new System.Windows.Forms.TextBox();
            this.chbXmlRequirePdf = new System.Windows.Forms.CheckBox();
            this.lblXmlTitle = new System.Windows.Forms.Label();
            this.tabPagePdf = new System.Windows.Forms.TabPage();
            this.groupBoxPdf = new System.Windows.Forms.GroupBox();
            this.txtPdfDescription = new System.Windows.Forms.TextBox();
            this.lblPdfDescription = new System.Windows.Forms.Label();
            this.btnPdfDirectory = new System.Windows.Forms.Button();
            this.lblPdfDistrict = new System.Windows.Forms.Label();
            this.txtPdfDistrictinfo = new System.Windows.Forms.TextBox();
            this.lblPdfGuid = new System.Windows.Forms.Label();
            this.txtPdfGuid = new System.Windows.Forms.TextBox();
            this.lblPdfUrl = new System.Windows.Forms.Label();
            this.txtPdfUrl = new System.Windows.Forms.TextBox();
            this.txtPdfTitle = new System.Windows.Forms.TextBox();
            this.lblPdfDirectory = new System.Windows.Forms.Label();
            this.chbPdfEnabled = new System.Windows.Forms.CheckBox();
            this.txtPdfDirectory = new System.Windows.Forms.TextBox();
            this.lblPdfTitle = new System.Windows.Forms.Label();
            this.tabPageFTPExport = new System.Windows.Forms.TabPage();
            this.groupBoxFtpExport = new System.Windows.Forms.GroupBox();
            this.lblExportFileExtension = new System.Windows.Forms.Label();
            this.txtExportFileExtension = new System.Windows.Forms.TextBox();
            this.chbExportZipped = new System.Windows.Forms.CheckBox();
            this.chbExportSecured = new System.Windows.Forms.CheckBox();
            this.txtExportDescription = new System.Windows.Forms.TextBox();
            this.lblExportDescription = new System.Windows.Forms.Label();
            this.numericUpDownExportFtpPort = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownExportSendMode = new System.Windows.Forms.NumericUpDown();
            this.btnExportDirectory = new System.Windows.Forms.Button();
            this.lblExportRemoteDirectory = new System.Windows.Forms.Label();
            this.txtExportRemoteDirectory = new System.Windows.Forms.TextBox();
            this.lblExportCompanycode = new System.Windows.Forms.Label();
            this.txtExportCompanycode = new System.Windows.Forms.TextBox();
            this.chbExportTimestamp = new System.Windows.Forms.CheckBox();
            this.lblExportAttachmentsDirectory = new System.Windows.Forms.Label();
            this.txtExportAttachmentsDirectory = new System.Windows.Forms.TextBox();
            this.lblExportFtpPass = new System.Windows.Forms.Label();
            this.txtExportFtpPass = new System.Windows.Forms.TextBox();
            this.lblExportFtpUser = new System.Windows.Forms.Label();
            this.txtExportFtpUser = new System.Windows.Forms.TextBox();
            this.lblExportFtpPort = new System.Windows.Forms.Label();
            this.lblExportFtpServer = new System.Windows.Forms.Label();
            this.txtExportFtpServer = new System.Windows.Forms.TextBox();
            this.lblExportSendmode = new System.Windows.Forms.Label();
            this.chbExportBinarymode = new System.Windows.Forms.CheckBox();
            this.lblExportRemoteFileExtension = new System.Windows.Forms.Label();
            this.txtExportRemoteFileExtension = new System.Windows.Forms.TextBox();
            this.lblExportIdentifier = new System.Windows.Forms.Label();
            this.txtExportIdentifier = new System.Windows.Forms.TextBox();
            this.txtExportTitle = new System.Windows.Forms.TextBox();
            this.lblExportDirectory = new System.Windows.Forms.Label();
            this.chbExportEnabled = new System.Windows.Forms.CheckBox();
            this.txtExportDirectory = new System.Windows.Forms.TextBox();
            this.lblExportTitle = new System.Windows.Forms.Label();
            this.tabPageFTPImport = new System.Windows.Forms.TabPage();
            this.groupBoxFtpImport = new System.Windows.Forms.GroupBox();
            this.chbImportSecured = new System.Windows.Forms.CheckBox();
            this.txtImportSecondaryExtension = new System.Windows.Forms.TextBox();
            this.lblImportSecondaryExtension = new System.Windows.Forms.Label();
            this.txtImportPrimaryExtension = new System.Windows.Forms.TextBox();
            this.lblImportPrimaryExtension = new System.Windows.Forms.Label();
            this.txtImportDescription = new System.Windows.Forms.TextBox();
            this.lblImportDescription = new System.Windows.Forms.Label();
            this.numericUpDownImportFtpPort = new System.Windows.Forms.NumericUpDown();
            this.btnImportDirectory = new System.Windows.Forms.Button();
            this.lblImportFromFtpFolder = new System.Windows.Forms.Label();
            this.txtImportFromFtpFolder = new System.Windows.Forms.TextBox();
            this.lblImportPdfImportFolder = new System.Windows.Forms.Label();
            this.txtImportPdfDropFolder = new System.Windows.Forms.TextBox();
            this.lblImportXmlImportFolder = new System.Windows.Forms.Label();
            this.txtImportXmlDropFolder = new System.Windows.Forms.TextBox();
            this.chbImportBinarymode = new System.Windows.Forms.CheckBox();
            this.lblImportFtpPass = new System.Windows.Forms.Label();
            this.txtImportFtpPass = new System.Windows.Forms.TextBox();
            this.lblImportFtpUser = new System.Windows.Forms.Label();
            this.txtImportFtpUser = new System.Windows.Forms.TextBox();
            this.lblImportFtpPort = new System.Windows.Forms.Label();
            this.lblImportFtpServer = new System.Windows.Forms.Label();
            this.txtImportFtpServer = new System.Windows.Forms.TextBox();
            this.txtImportTitle = new System.Windows.Forms.TextBox();
            this.lblImportDirectory = new System.Windows.Forms.Label();
            this.chbImportEnabled = new System.Windows.Forms.CheckBox();
            this.txtImportDirectory = new System.Windows.Forms.TextBox();
            this.lblImportTitle = new System.Windows.Forms.Label();
            this.tabPageFileCollector = new System.Windows.Forms.TabPage();
            this.groupBoxFileCollector = new System.Windows.Forms.GroupBox();
            this.txtFileCollectorDescription = new System.Windows.Forms.TextBox();
            this.lblFileCollectorDescription = new System.Windows.Forms.Label();
            this.txtFileCollectorTargetFolder = new System.Windows.Forms.TextBox();
            this.lblFileCollectorTargetFolder = new System.Windows.Forms.Label();
            this.numericUpDownFileCollectorSendMode = new System.Windows.Forms.NumericUpDown();
            this.btnFileLogDirectory = new System.Windows.Forms.Button();
            this.btnFileAttachmentsDirectory = new System.Windows.Forms.Button();
            this.btnFileDirectory = new System.Windows.Forms.Button();
            this.txtFileCollectorDriveletter = new System.Windows.Forms.TextBox();
            this.lblFileCollectorDriveletter = new System.Windows.Forms.Label();
            this.txtFileCollectorPassword = new System.Windows.Forms.TextBox();
            this.lblFileCollectorPassword = new System.Windows.Forms.Label();
            this.txtFileCollectorDomainUser = new System.Windows.Forms.TextBox();
            this.lblFileCollectorDomainUser = new System.Windows.Forms.Label();
            this.chbFileCollectorUseMapping = new System.Windows.Forms.CheckBox();
            this.lblFileCollectorSendmode = new System.Windows.Forms.Label();
            this.lblFileCollectorFileextension = new System.Windows.Forms.Label();
            this.txtFileCollectorFileExtension = new System.Windows.Forms.TextBox();
            this.lblFileCollectorLogdirectory = new System.Windows.Forms.Label();
            this.txtFileCollectorLogdirectory = new System.Windows.Forms.TextBox();
            this.lblFileCollectorAttachmentsdirectory = new System.Windows.Forms.Label();
            this.txtFileCollectorAttachmentsdirectory = new System.Windows.Forms.TextBox();
            this.txtFileCollectorTitle = new System.Windows.Forms.TextBox();
            this.lblFileCollectorDirectory = new System.Windows.Forms.Label();
            this.chbFileCollectorEnabled = new System.Windows.Forms.CheckBox();
            this.txtFileCollectorDirectory = new System.Windows.Forms.TextBox();
            this.lblFileCollectorTitle = new System.Windows.Forms.Label();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.groupBoxSettingsValidation = new System.Windows.Forms.GroupBox();
            this.chbValidationIsValidation = new System.Windows.Forms.CheckBox();
            this.chbValidationIsAttachmentfolder = new System.Windows.Forms.CheckBox();
            this.chbValidationIsDirectory = new System.Windows.Forms.CheckBox();
            this.groupBoxSettingsValues = new System.Windows.Forms.GroupBox();
            this.numericUpDownQuarantineTimeHours = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownQuarantineTimeMinutes = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownFtpIntervalMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownArchivingdays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDelaySeconds = new System.Windows.Forms.NumericUpDown();
            this.lblSettingsFtpIntervalMinutes = new System.Windows.Forms.Label();
            this.lblSettingsQuarantineTime = new System.Windows.Forms.Label();
            this.lblSettingsArchivingDays = new System.Windows.Forms.Label();
            this.lblSettingsDelay = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxSettingsEmail = new System.Windows.Forms.GroupBox();
            this.btnEmailClear = new System.Windows.Forms.Button();
            this.txtEmailNewAddress = new System.Windows.Forms.TextBox();
            this.btnEmailRemove = new System.Windows.Forms.Button();
            this.btnEmailAdd = new System.Windows.Forms.Button();
            this.lstEmailReceivers = new System.Windows.Forms.ListBox();
            this.chbEmailEnabled = new System.Windows.Forms.CheckBox();
            this.txtEmailServer = new System.Windows.Forms.TextBox();
            this.txtEmailSubject = new System.Windows.Forms.TextBox();
            this.txtEmailSender = new System.Windows.Forms.TextBox();
            this.lblEmailServer = new System.Windows.Forms.Label();
            this.lblEmailSubject = new System.Windows.Forms.Label();
            this.lblEmailReceivers = new System.Windows.Forms.Label();
            this.lblEmailSender = new System.Windows.Forms.Label();
            this.XmlTransferbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PdfTransferbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMipsStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMipsStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMipsStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMipsLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMipsToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMips2StatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMips2StartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMips2StopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMips2LogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMips2ToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFtpExportStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFtpExportStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFtpExportStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFtpExportLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFtpExportToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFtpImportStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFtpImportStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFtpImportStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFtpImportLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFtpImportToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileCollectorStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileCollectorStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileCollectorStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileCollectorLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileCollectorToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuValidateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuValidateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDefaultTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllTabsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xmlConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfoFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportTransferbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ImportTransferbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelIniPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelChanges = new System.Windows.Forms.ToolStripStatusLabel();
            this.FileCollectorTransferbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripComboBoxSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelSearch = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelClear = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.transferbindingNavigator)).BeginInit();
            this.transferbindingNavigator.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageXml.SuspendLayout();
            this.groupBoxXml.SuspendLayout();
            this.tabPagePdf.SuspendLayout();
            this.groupBoxPdf.SuspendLayout();
            this.tabPageFTPExport.SuspendLayout();
            this.groupBoxFtpExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExportFtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExportSendMode)).BeginInit();
            this.tabPageFTPImport.SuspendLayout();
            this.groupBoxFtpImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImportFtpPort)).BeginInit();
            this.tabPageFileCollector.SuspendLayout();
            this.groupBoxFileCollector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFileCollectorSendMode)).BeginInit();
            this.tabPageSettings.SuspendLayout();
            this.groupBoxSettingsValidation.SuspendLayout();
            this.groupBoxSettingsValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuarantineTimeHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuarantineTimeMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpIntervalMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArchivingdays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelaySeconds)).BeginInit();
            this.groupBoxSettingsEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XmlTransferbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PdfTransferbindingSource)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExportTransferbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportTransferbindingSource)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileCollectorTransferbindingSource)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // transferbindingNavigator
            // 
            this.transferbindingNavigator.AddNewItem = null;
            this.transferbindingNavigator.BackColor = System.Drawing.SystemColors.Control;
            this.transferbindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.transferbindingNavigator.CountItemFormat = "/ {0}";
            this.transferbindingNavigator.DeleteItem = null;
            this.transferbindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator7,
            this.copyToolStripButton,
            this.cutToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator,
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            resources.ApplyResources(this.transferbindingNavigator, "transferbindingNavigator");
            this.transferbindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.transferbindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.transferbindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.transferbindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.transferbindingNavigator.Name = "transferbindingNavigator";
            this.transferbindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cutToolStripButton, "cutToolStripButton");
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Click += new System.EventHandler(this.cutToolStripButton_Click);
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pasteToolStripButton, "pasteToolStripButton");
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.ReadOnly = true;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageXml);
            this.tabControl1.Controls.Add(this.tabPagePdf);
            this.tabControl1.Controls.Add(this.tabPageFTPExport);
            this.tabControl1.Controls.Add(this.tabPageFTPImport);
            this.tabControl1.Controls.Add(this.tabPageFileCollector);
            this.tabControl1.Controls.Add(this.tabPageSettings);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageXml
            // 
            this.tabPageXml.Controls.Add(this.groupBoxXml);
            resources.ApplyResources(this.tabPageXml, "tabPageXml");
            this.tabPageXml.Name = "tabPageXml";
            this.tabPageXml.Tag = "XML";
            this.tabPageXml.UseVisualStyleBackColor = true;
            // 
            // groupBoxXml
            // 
            resources.ApplyResources(this.groupBoxXml, "groupBoxXml");
            this.groupBoxXml.Controls.Add(this.lblXmlDescription);
            this.groupBoxXml.Controls.Add(this.txtXmlDescription);
            this.groupBoxXml.Controls.Add(this.btnXmlDirectory);
            this.groupBoxXml.Controls.Add(this.lblXmlFinvoice);
            this.groupBoxXml.Controls.Add(this.txtXmlFinvoice);
            this.groupBoxXml.Controls.Add(this.lblXmlUrl);
            this.groupBoxXml.Controls.Add(this.txtXmlUrl);
            this.groupBoxXml.Controls.Add(this.txtXmlTitle);
            this.groupBoxXml.Controls.Add(this.lblXmlDirectory);
            this.groupBoxXml.Controls.Add(this.chbXmlEnabled);
            this.groupBoxXml.Controls.Add(this.txtXmlDirectory);
            this.groupBoxXml.Controls.Add(this.chbXmlRequirePdf);
            this.groupBoxXml.Controls.Add(this.lblXmlTitle);
            this.groupBoxXml.Name = "groupBoxXml";
            this.groupBoxXml.TabStop = false;
            // 
            // lblXmlDescription
            // 
            resources.ApplyResources(this.lblXmlDescription, "lblXmlDescription");
            this.lblXmlDescription.Name = "lblXmlDescription";
            // 
            // txtXmlDescription
            // 
            this.txtXmlDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtXmlDescription, "txtXmlDescription");
            this.txtXmlDescription.Name = "txtXmlDescription";
            this.txtXmlDescription.Tag = "FINVOICE";
            // 
            // btnXmlDirectory
            // 
            resources.ApplyResources(this.btnXmlDirectory, "btnXmlDirectory");
            this.btnXmlDirectory.Name = "btnXmlDirectory";
            this.btnXmlDirectory.UseVisualStyleBackColor = true;
            this.btnXmlDirectory.Click += new System.EventHandler(this.btnXmlDirectory_Click);
            // 
            // lblXmlFinvoice
            // 
            resources.ApplyResources(this.lblXmlFinvoice, "lblXmlFinvoice");
            this.lblXmlFinvoice.Name = "lblXmlFinvoice";
            // 
            // txtXmlFinvoice
            // 
            this.txtXmlFinvoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtXmlFinvoice, "txtXmlFinvoice");
            this.txtXmlFinvoice.Name = "txtXmlFinvoice";
            this.txtXmlFinvoice.Tag = "FINVOICE";
            // 
            // lblXmlUrl
            // 
            resources.ApplyResources(this.lblXmlUrl, "lblXmlUrl");
            this.lblXmlUrl.Name = "lblXmlUrl";
            // 
            // txtXmlUrl
            // 
            this.txtXmlUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtXmlUrl, "txtXmlUrl");
            this.txtXmlUrl.Name = "txtXmlUrl";
            this.txtXmlUrl.Tag = "URL";
            this.txtXmlUrl.Validating += new System.ComponentModel.CancelEventHandler(this.url_Validating);
            this.txtXmlUrl.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // txtXmlTitle
            // 
            this.txtXmlTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtXmlTitle, "txtXmlTitle");
            this.txtXmlTitle.Name = "txtXmlTitle";
            this.txtXmlTitle.Tag = "TITLE";
            // 
            // lblXmlDirectory
            // 
            resources.ApplyResources(this.lblXmlDirectory, "lblXmlDirectory");
            this.lblXmlDirectory.Name = "lblXmlDirectory";
            // 
            // chbXmlEnabled
            // 
            resources.ApplyResources(this.chbXmlEnabled, "chbXmlEnabled");
            this.chbXmlEnabled.Name = "chbXmlEnabled";
            this.chbXmlEnabled.UseVisualStyleBackColor = true;
            // 
            // txtXmlDirectory
            // 
            this.txtXmlDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtXmlDirectory, "txtXmlDirectory");
            this.txtXmlDirectory.Name = "txtXmlDirectory";
            this.txtXmlDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.directory_Validating);
            this.txtXmlDirectory.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // chbXmlRequirePdf
            // 
            resources.ApplyResources(this.chbXmlRequirePdf, "chbXmlRequirePdf");
            this.chbXmlRequirePdf.Name = "chbXmlRequirePdf";
            this.chbXmlRequirePdf.UseVisualStyleBackColor = true;
            // 
            // lblXmlTitle
            // 
            resources.ApplyResources(this.lblXmlTitle, "lblXmlTitle");
            this.lblXmlTitle.Name = "lblXmlTitle";
            // 
            // tabPagePdf
            // 
            this.tabPagePdf.Controls.Add(this.groupBoxPdf);
            resources.ApplyResources(this.tabPagePdf, "tabPagePdf");
            this.tabPagePdf.Name = "tabPagePdf";
            this.tabPagePdf.Tag = "PDF";
            this.tabPagePdf.UseVisualStyleBackColor = true;
            // 
            // groupBoxPdf
            // 
            this.groupBoxPdf.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxPdf.Controls.Add(this.txtPdfDescription);
            this.groupBoxPdf.Controls.Add(this.lblPdfDescription);
            this.groupBoxPdf.Controls.Add(this.btnPdfDirectory);
            this.groupBoxPdf.Controls.Add(this.lblPdfDistrict);
            this.groupBoxPdf.Controls.Add(this.txtPdfDistrictinfo);
            this.groupBoxPdf.Controls.Add(this.lblPdfGuid);
            this.groupBoxPdf.Controls.Add(this.txtPdfGuid);
            this.groupBoxPdf.Controls.Add(this.lblPdfUrl);
            this.groupBoxPdf.Controls.Add(this.txtPdfUrl);
            this.groupBoxPdf.Controls.Add(this.txtPdfTitle);
            this.groupBoxPdf.Controls.Add(this.lblPdfDirectory);
            this.groupBoxPdf.Controls.Add(this.chbPdfEnabled);
            this.groupBoxPdf.Controls.Add(this.txtPdfDirectory);
            this.groupBoxPdf.Controls.Add(this.lblPdfTitle);
            resources.ApplyResources(this.groupBoxPdf, "groupBoxPdf");
            this.groupBoxPdf.Name = "groupBoxPdf";
            this.groupBoxPdf.TabStop = false;
            this.groupBoxPdf.Tag = "pdf";
            // 
            // txtPdfDescription
            // 
            this.txtPdfDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPdfDescription, "txtPdfDescription");
            this.txtPdfDescription.Name = "txtPdfDescription";
            // 
            // lblPdfDescription
            // 
            resources.ApplyResources(this.lblPdfDescription, "lblPdfDescription");
            this.lblPdfDescription.Name = "lblPdfDescription";
            // 
            // btnPdfDirectory
            // 
            resources.ApplyResources(this.btnPdfDirectory, "btnPdfDirectory");
            this.btnPdfDirectory.Name = "btnPdfDirectory";
            this.btnPdfDirectory.UseVisualStyleBackColor = true;
            this.btnPdfDirectory.Click += new System.EventHandler(this.btnPdfDirectory_Click);
            // 
            // lblPdfDistrict
            // 
            resources.ApplyResources(this.lblPdfDistrict, "lblPdfDistrict");
            this.lblPdfDistrict.Name = "lblPdfDistrict";
            // 
            // txtPdfDistrictinfo
            // 
            this.txtPdfDistrictinfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPdfDistrictinfo, "txtPdfDistrictinfo");
            this.txtPdfDistrictinfo.Name = "txtPdfDistrictinfo";
            // 
            // lblPdfGuid
            // 
            resources.ApplyResources(this.lblPdfGuid, "lblPdfGuid");
            this.lblPdfGuid.Name = "lblPdfGuid";
            // 
            // txtPdfGuid
            // 
            this.txtPdfGuid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPdfGuid, "txtPdfGuid");
            this.txtPdfGuid.Name = "txtPdfGuid";
            this.txtPdfGuid.Tag = "GUID";
            this.txtPdfGuid.Validating += new System.ComponentModel.CancelEventHandler(this.guid_Validating);
            this.txtPdfGuid.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblPdfUrl
            // 
            resources.ApplyResources(this.lblPdfUrl, "lblPdfUrl");
            this.lblPdfUrl.Name = "lblPdfUrl";
            // 
            // txtPdfUrl
            // 
            this.txtPdfUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPdfUrl, "txtPdfUrl");
            this.txtPdfUrl.Name = "txtPdfUrl";
            this.txtPdfUrl.Tag = "URL";
            this.txtPdfUrl.Validating += new System.ComponentModel.CancelEventHandler(this.url_Validating);
            this.txtPdfUrl.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // txtPdfTitle
            // 
            this.txtPdfTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPdfTitle, "txtPdfTitle");
            this.txtPdfTitle.Name = "txtPdfTitle";
            this.txtPdfTitle.Tag = "TITLE";
            // 
            // lblPdfDirectory
            // 
            resources.ApplyResources(this.lblPdfDirectory, "lblPdfDirectory");
            this.lblPdfDirectory.Name = "lblPdfDirectory";
            // 
            // chbPdfEnabled
            // 
            resources.ApplyResources(this.chbPdfEnabled, "chbPdfEnabled");
            this.chbPdfEnabled.Name = "chbPdfEnabled";
            this.chbPdfEnabled.UseVisualStyleBackColor = true;
            // 
            // txtPdfDirectory
            // 
            this.txtPdfDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPdfDirectory, "txtPdfDirectory");
            this.txtPdfDirectory.Name = "txtPdfDirectory";
            this.txtPdfDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.directory_Validating);
            this.txtPdfDirectory.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblPdfTitle
            // 
            resources.ApplyResources(this.lblPdfTitle, "lblPdfTitle");
            this.lblPdfTitle.Name = "lblPdfTitle";
            // 
            // tabPageFTPExport
            // 
            this.tabPageFTPExport.Controls.Add(this.groupBoxFtpExport);
            resources.ApplyResources(this.tabPageFTPExport, "tabPageFTPExport");
            this.tabPageFTPExport.Name = "tabPageFTPExport";
            this.tabPageFTPExport.Tag = "FTPEXPORT";
            this.tabPageFTPExport.UseVisualStyleBackColor = true;
            // 
            // groupBoxFtpExport
            // 
            this.groupBoxFtpExport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxFtpExport.Controls.Add(this.lblExportFileExtension);
            this.groupBoxFtpExport.Controls.Add(this.txtExportFileExtension);
            this.groupBoxFtpExport.Controls.Add(this.chbExportZipped);
            this.groupBoxFtpExport.Controls.Add(this.chbExportSecured);
            this.groupBoxFtpExport.Controls.Add(this.txtExportDescription);
            this.groupBoxFtpExport.Controls.Add(this.lblExportDescription);
            this.groupBoxFtpExport.Controls.Add(this.numericUpDownExportFtpPort);
            this.groupBoxFtpExport.Controls.Add(this.numericUpDownExportSendMode);
            this.groupBoxFtpExport.Controls.Add(this.btnExportDirectory);
            this.groupBoxFtpExport.Controls.Add(this.lblExportRemoteDirectory);
            this.groupBoxFtpExport.Controls.Add(this.txtExportRemoteDirectory);
            this.groupBoxFtpExport.Controls.Add(this.lblExportCompanycode);
            this.groupBoxFtpExport.Controls.Add(this.txtExportCompanycode);
            this.groupBoxFtpExport.Controls.Add(this.chbExportTimestamp);
            this.groupBoxFtpExport.Controls.Add(this.lblExportAttachmentsDirectory);
            this.groupBoxFtpExport.Controls.Add(this.txtExportAttachmentsDirectory);
            this.groupBoxFtpExport.Controls.Add(this.lblExportFtpPass);
            this.groupBoxFtpExport.Controls.Add(this.txtExportFtpPass);
            this.groupBoxFtpExport.Controls.Add(this.lblExportFtpUser);
            this.groupBoxFtpExport.Controls.Add(this.txtExportFtpUser);
            this.groupBoxFtpExport.Controls.Add(this.lblExportFtpPort);
            this.groupBoxFtpExport.Controls.Add(this.lblExportFtpServer);
            this.groupBoxFtpExport.Controls.Add(this.txtExportFtpServer);
            this.groupBoxFtpExport.Controls.Add(this.lblExportSendmode);
            this.groupBoxFtpExport.Controls.Add(this.chbExportBinarymode);
            this.groupBoxFtpExport.Controls.Add(this.lblExportRemoteFileExtension);
            this.groupBoxFtpExport.Controls.Add(this.txtExportRemoteFileExtension);
            this.groupBoxFtpExport.Controls.Add(this.lblExportIdentifier);
            this.groupBoxFtpExport.Controls.Add(this.txtExportIdentifier);
            this.groupBoxFtpExport.Controls.Add(this.txtExportTitle);
            this.groupBoxFtpExport.Controls.Add(this.lblExportDirectory);
            this.groupBoxFtpExport.Controls.Add(this.chbExportEnabled);
            this.groupBoxFtpExport.Controls.Add(this.txtExportDirectory);
            this.groupBoxFtpExport.Controls.Add(this.lblExportTitle);
            resources.ApplyResources(this.groupBoxFtpExport, "groupBoxFtpExport");
            this.groupBoxFtpExport.Name = "groupBoxFtpExport";
            this.groupBoxFtpExport.TabStop = false;
            // 
            // lblExportFileExtension
            // 
            resources.ApplyResources(this.lblExportFileExtension, "lblExportFileExtension");
            this.lblExportFileExtension.Name = "lblExportFileExtension";
            // 
            // txtExportFileExtension
            // 
            this.txtExportFileExtension.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportFileExtension, "txtExportFileExtension");
            this.txtExportFileExtension.Name = "txtExportFileExtension";
            // 
            // chbExportZipped
            // 
            resources.ApplyResources(this.chbExportZipped, "chbExportZipped");
            this.chbExportZipped.Name = "chbExportZipped";
            this.chbExportZipped.UseVisualStyleBackColor = true;
            // 
            // chbExportSecured
            // 
            resources.ApplyResources(this.chbExportSecured, "chbExportSecured");
            this.chbExportSecured.Name = "chbExportSecured";
            this.chbExportSecured.UseVisualStyleBackColor = true;
            // 
            // txtExportDescription
            // 
            this.txtExportDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportDescription, "txtExportDescription");
            this.txtExportDescription.Name = "txtExportDescription";
            // 
            // lblExportDescription
            // 
            resources.ApplyResources(this.lblExportDescription, "lblExportDescription");
            this.lblExportDescription.Name = "lblExportDescription";
            // 
            // numericUpDownExportFtpPort
            // 
            resources.ApplyResources(this.numericUpDownExportFtpPort, "numericUpDownExportFtpPort");
            this.numericUpDownExportFtpPort.Maximum = new decimal(new int[] { 36500, 0, 0, 0 });
            this.numericUpDownExportFtpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownExportFtpPort.Name = "numericUpDownExportFtpPort";
            this.numericUpDownExportFtpPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDownExportSendMode
            // 
            resources.ApplyResources(this.numericUpDownExportSendMode, "numericUpDownExportSendMode");
            this.numericUpDownExportSendMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownExportSendMode.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDownExportSendMode.Name = "numericUpDownExportSendMode";
            this.numericUpDownExportSendMode.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            // 
            // btnExportDirectory
            // 
            resources.ApplyResources(this.btnExportDirectory, "btnExportDirectory");
            this.btnExportDirectory.Name = "btnExportDirectory";
            this.btnExportDirectory.UseVisualStyleBackColor = true;
            this.btnExportDirectory.Click += new System.EventHandler(this.btnExportDirectory_Click);
            // 
            // lblExportRemoteDirectory
            // 
            resources.ApplyResources(this.lblExportRemoteDirectory, "lblExportRemoteDirectory");
            this.lblExportRemoteDirectory.Name = "lblExportRemoteDirectory";
            // 
            // txtExportRemoteDirectory
            // 
            this.txtExportRemoteDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportRemoteDirectory, "txtExportRemoteDirectory");
            this.txtExportRemoteDirectory.Name = "txtExportRemoteDirectory";
            // 
            // lblExportCompanycode
            // 
            resources.ApplyResources(this.lblExportCompanycode, "lblExportCompanycode");
            this.lblExportCompanycode.Name = "lblExportCompanycode";
            // 
            // txtExportCompanycode
            // 
            this.txtExportCompanycode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportCompanycode, "txtExportCompanycode");
            this.txtExportCompanycode.Name = "txtExportCompanycode";
            // 
            // chbExportTimestamp
            // 
            resources.ApplyResources(this.chbExportTimestamp, "chbExportTimestamp");
            this.chbExportTimestamp.Name = "chbExportTimestamp";
            this.chbExportTimestamp.UseVisualStyleBackColor = true;
            // 
            // lblExportAttachmentsDirectory
            // 
            resources.ApplyResources(this.lblExportAttachmentsDirectory, "lblExportAttachmentsDirectory");
            this.lblExportAttachmentsDirectory.Name = "lblExportAttachmentsDirectory";
            // 
            // txtExportAttachmentsDirectory
            // 
            this.txtExportAttachmentsDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportAttachmentsDirectory, "txtExportAttachmentsDirectory");
            this.txtExportAttachmentsDirectory.Name = "txtExportAttachmentsDirectory";
            this.txtExportAttachmentsDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.dropdirectory_Validating);
            this.txtExportAttachmentsDirectory.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblExportFtpPass
            // 
            resources.ApplyResources(this.lblExportFtpPass, "lblExportFtpPass");
            this.lblExportFtpPass.Name = "lblExportFtpPass";
            // 
            // txtExportFtpPass
            // 
            this.txtExportFtpPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportFtpPass, "txtExportFtpPass");
            this.txtExportFtpPass.Name = "txtExportFtpPass";
            // 
            // lblExportFtpUser
            // 
            resources.ApplyResources(this.lblExportFtpUser, "lblExportFtpUser");
            this.lblExportFtpUser.Name = "lblExportFtpUser";
            // 
            // txtExportFtpUser
            // 
            this.txtExportFtpUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportFtpUser, "txtExportFtpUser");
            this.txtExportFtpUser.Name = "txtExportFtpUser";
            // 
            // lblExportFtpPort
            // 
            resources.ApplyResources(this.lblExportFtpPort, "lblExportFtpPort");
            this.lblExportFtpPort.Name = "lblExportFtpPort";
            // 
            // lblExportFtpServer
            // 
            resources.ApplyResources(this.lblExportFtpServer, "lblExportFtpServer");
            this.lblExportFtpServer.Name = "lblExportFtpServer";
            // 
            // txtExportFtpServer
            // 
            this.txtExportFtpServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportFtpServer, "txtExportFtpServer");
            this.txtExportFtpServer.Name = "txtExportFtpServer";
            // 
            // lblExportSendmode
            // 
            resources.ApplyResources(this.lblExportSendmode, "lblExportSendmode");
            this.lblExportSendmode.Name = "lblExportSendmode";
            // 
            // chbExportBinarymode
            // 
            resources.ApplyResources(this.chbExportBinarymode, "chbExportBinarymode");
            this.chbExportBinarymode.Name = "chbExportBinarymode";
            this.chbExportBinarymode.UseVisualStyleBackColor = true;
            // 
            // lblExportRemoteFileExtension
            // 
            resources.ApplyResources(this.lblExportRemoteFileExtension, "lblExportRemoteFileExtension");
            this.lblExportRemoteFileExtension.Name = "lblExportRemoteFileExtension";
            // 
            // txtExportRemoteFileExtension
            // 
            this.txtExportRemoteFileExtension.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportRemoteFileExtension, "txtExportRemoteFileExtension");
            this.txtExportRemoteFileExtension.Name = "txtExportRemoteFileExtension";
            // 
            // lblExportIdentifier
            // 
            resources.ApplyResources(this.lblExportIdentifier, "lblExportIdentifier");
            this.lblExportIdentifier.Name = "lblExportIdentifier";
            // 
            // txtExportIdentifier
            // 
            this.txtExportIdentifier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportIdentifier, "txtExportIdentifier");
            this.txtExportIdentifier.Name = "txtExportIdentifier";
            // 
            // txtExportTitle
            // 
            this.txtExportTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportTitle, "txtExportTitle");
            this.txtExportTitle.Name = "txtExportTitle";
            // 
            // lblExportDirectory
            // 
            resources.ApplyResources(this.lblExportDirectory, "lblExportDirectory");
            this.lblExportDirectory.Name = "lblExportDirectory";
            // 
            // chbExportEnabled
            // 
            resources.ApplyResources(this.chbExportEnabled, "chbExportEnabled");
            this.chbExportEnabled.Name = "chbExportEnabled";
            this.chbExportEnabled.UseVisualStyleBackColor = true;
            // 
            // txtExportDirectory
            // 
            this.txtExportDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtExportDirectory, "txtExportDirectory");
            this.txtExportDirectory.Name = "txtExportDirectory";
            this.txtExportDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.directory_Validating);
            this.txtExportDirectory.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblExportTitle
            // 
            resources.ApplyResources(this.lblExportTitle, "lblExportTitle");
            this.lblExportTitle.Name = "lblExportTitle";
            // 
            // tabPageFTPImport
            // 
            this.tabPageFTPImport.Controls.Add(this.groupBoxFtpImport);
            resources.ApplyResources(this.tabPageFTPImport, "tabPageFTPImport");
            this.tabPageFTPImport.Name = "tabPageFTPImport";
            this.tabPageFTPImport.Tag = "FTPIMPORT";
            this.tabPageFTPImport.UseVisualStyleBackColor = true;
            // 
            // groupBoxFtpImport
            // 
            this.groupBoxFtpImport.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxFtpImport.Controls.Add(this.chbImportSecured);
            this.groupBoxFtpImport.Controls.Add(this.txtImportSecondaryExtension);
            this.groupBoxFtpImport.Controls.Add(this.lblImportSecondaryExtension);
            this.groupBoxFtpImport.Controls.Add(this.txtImportPrimaryExtension);
            this.groupBoxFtpImport.Controls.Add(this.lblImportPrimaryExtension);
            this.groupBoxFtpImport.Controls.Add(this.txtImportDescription);
            this.groupBoxFtpImport.Controls.Add(this.lblImportDescription);
            this.groupBoxFtpImport.Controls.Add(this.numericUpDownImportFtpPort);
            this.groupBoxFtpImport.Controls.Add(this.btnImportDirectory);
            this.groupBoxFtpImport.Controls.Add(this.lblImportFromFtpFolder);
            this.groupBoxFtpImport.Controls.Add(this.txtImportFromFtpFolder);
            this.groupBoxFtpImport.Controls.Add(this.lblImportPdfImportFolder);
            this.groupBoxFtpImport.Controls.Add(this.txtImportPdfDropFolder);
            this.groupBoxFtpImport.Controls.Add(this.lblImportXmlImportFolder);
            this.groupBoxFtpImport.Controls.Add(this.txtImportXmlDropFolder);
            this.groupBoxFtpImport.Controls.Add(this.chbImportBinarymode);
            this.groupBoxFtpImport.Controls.Add(this.lblImportFtpPass);
            this.groupBoxFtpImport.Controls.Add(this.txtImportFtpPass);
            this.groupBoxFtpImport.Controls.Add(this.lblImportFtpUser);
            this.groupBoxFtpImport.Controls.Add(this.txtImportFtpUser);
            this.groupBoxFtpImport.Controls.Add(this.lblImportFtpPort);
            this.groupBoxFtpImport.Controls.Add(this.lblImportFtpServer);
            this.groupBoxFtpImport.Controls.Add(this.txtImportFtpServer);
            this.groupBoxFtpImport.Controls.Add(this.txtImportTitle);
            this.groupBoxFtpImport.Controls.Add(this.lblImportDirectory);
            this.groupBoxFtpImport.Controls.Add(this.chbImportEnabled);
            this.groupBoxFtpImport.Controls.Add(this.txtImportDirectory);
            this.groupBoxFtpImport.Controls.Add(this.lblImportTitle);
            resources.ApplyResources(this.groupBoxFtpImport, "groupBoxFtpImport");
            this.groupBoxFtpImport.Name = "groupBoxFtpImport";
            this.groupBoxFtpImport.TabStop = false;
            // 
            // chbImportSecured
            // 
            resources.ApplyResources(this.chbImportSecured, "chbImportSecured");
            this.chbImportSecured.Name = "chbImportSecured";
            this.chbImportSecured.UseVisualStyleBackColor = true;
            // 
            // txtImportSecondaryExtension
            // 
            this.txtImportSecondaryExtension.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportSecondaryExtension, "txtImportSecondaryExtension");
            this.txtImportSecondaryExtension.Name = "txtImportSecondaryExtension";
            // 
            // lblImportSecondaryExtension
            // 
            resources.ApplyResources(this.lblImportSecondaryExtension, "lblImportSecondaryExtension");
            this.lblImportSecondaryExtension.Name = "lblImportSecondaryExtension";
            // 
            // txtImportPrimaryExtension
            // 
            this.txtImportPrimaryExtension.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportPrimaryExtension, "txtImportPrimaryExtension");
            this.txtImportPrimaryExtension.Name = "txtImportPrimaryExtension";
            // 
            // lblImportPrimaryExtension
            // 
            resources.ApplyResources(this.lblImportPrimaryExtension, "lblImportPrimaryExtension");
            this.lblImportPrimaryExtension.Name = "lblImportPrimaryExtension";
            // 
            // txtImportDescription
            // 
            this.txtImportDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportDescription, "txtImportDescription");
            this.txtImportDescription.Name = "txtImportDescription";
            // 
            // lblImportDescription
            // 
            resources.ApplyResources(this.lblImportDescription, "lblImportDescription");
            this.lblImportDescription.Name = "lblImportDescription";
            // 
            // numericUpDownImportFtpPort
            // 
            resources.ApplyResources(this.numericUpDownImportFtpPort, "numericUpDownImportFtpPort");
            this.numericUpDownImportFtpPort.Maximum = new decimal(new int[] { 36500, 0, 0, 0 });
            this.numericUpDownImportFtpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownImportFtpPort.Name = "numericUpDownImportFtpPort";
            this.numericUpDownImportFtpPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnImportDirectory
            // 
            resources.ApplyResources(this.btnImportDirectory, "btnImportDirectory");
            this.btnImportDirectory.Name = "btnImportDirectory";
            this.btnImportDirectory.UseVisualStyleBackColor = true;
            this.btnImportDirectory.Click += new System.EventHandler(this.btnImportDirectory_Click);
            // 
            // lblImportFromFtpFolder
            // 
            resources.ApplyResources(this.lblImportFromFtpFolder, "lblImportFromFtpFolder");
            this.lblImportFromFtpFolder.Name = "lblImportFromFtpFolder";
            // 
            // txtImportFromFtpFolder
            // 
            this.txtImportFromFtpFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportFromFtpFolder, "txtImportFromFtpFolder");
            this.txtImportFromFtpFolder.Name = "txtImportFromFtpFolder";
            // 
            // lblImportPdfImportFolder
            // 
            resources.ApplyResources(this.lblImportPdfImportFolder, "lblImportPdfImportFolder");
            this.lblImportPdfImportFolder.Name = "lblImportPdfImportFolder";
            // 
            // txtImportPdfDropFolder
            // 
            this.txtImportPdfDropFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportPdfDropFolder, "txtImportPdfDropFolder");
            this.txtImportPdfDropFolder.Name = "txtImportPdfDropFolder";
            this.txtImportPdfDropFolder.Validating += new System.ComponentModel.CancelEventHandler(this.dropdirectory_Validating);
            this.txtImportPdfDropFolder.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblImportXmlImportFolder
            // 
            resources.ApplyResources(this.lblImportXmlImportFolder, "lblImportXmlImportFolder");
            this.lblImportXmlImportFolder.Name = "lblImportXmlImportFolder";
            // 
            // txtImportXmlDropFolder
            // 
            this.txtImportXmlDropFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportXmlDropFolder, "txtImportXmlDropFolder");
            this.txtImportXmlDropFolder.Name = "txtImportXmlDropFolder";
            this.txtImportXmlDropFolder.Validating += new System.ComponentModel.CancelEventHandler(this.dropdirectory_Validating);
            this.txtImportXmlDropFolder.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // chbImportBinarymode
            // 
            resources.ApplyResources(this.chbImportBinarymode, "chbImportBinarymode");
            this.chbImportBinarymode.Name = "chbImportBinarymode";
            this.chbImportBinarymode.UseVisualStyleBackColor = true;
            // 
            // lblImportFtpPass
            // 
            resources.ApplyResources(this.lblImportFtpPass, "lblImportFtpPass");
            this.lblImportFtpPass.Name = "lblImportFtpPass";
            // 
            // txtImportFtpPass
            // 
            this.txtImportFtpPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportFtpPass, "txtImportFtpPass");
            this.txtImportFtpPass.Name = "txtImportFtpPass";
            // 
            // lblImportFtpUser
            // 
            resources.ApplyResources(this.lblImportFtpUser, "lblImportFtpUser");
            this.lblImportFtpUser.Name = "lblImportFtpUser";
            // 
            // txtImportFtpUser
            // 
            this.txtImportFtpUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportFtpUser, "txtImportFtpUser");
            this.txtImportFtpUser.Name = "txtImportFtpUser";
            // 
            // lblImportFtpPort
            // 
            resources.ApplyResources(this.lblImportFtpPort, "lblImportFtpPort");
            this.lblImportFtpPort.Name = "lblImportFtpPort";
            // 
            // lblImportFtpServer
            // 
            resources.ApplyResources(this.lblImportFtpServer, "lblImportFtpServer");
            this.lblImportFtpServer.Name = "lblImportFtpServer";
            // 
            // txtImportFtpServer
            // 
            this.txtImportFtpServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportFtpServer, "txtImportFtpServer");
            this.txtImportFtpServer.Name = "txtImportFtpServer";
            // 
            // txtImportTitle
            // 
            this.txtImportTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportTitle, "txtImportTitle");
            this.txtImportTitle.Name = "txtImportTitle";
            // 
            // lblImportDirectory
            // 
            resources.ApplyResources(this.lblImportDirectory, "lblImportDirectory");
            this.lblImportDirectory.Name = "lblImportDirectory";
            // 
            // chbImportEnabled
            // 
            resources.ApplyResources(this.chbImportEnabled, "chbImportEnabled");
            this.chbImportEnabled.Name = "chbImportEnabled";
            this.chbImportEnabled.UseVisualStyleBackColor = true;
            // 
            // txtImportDirectory
            // 
            this.txtImportDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtImportDirectory, "txtImportDirectory");
            this.txtImportDirectory.Name = "txtImportDirectory";
            this.txtImportDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.directory_Validating);
            this.txtImportDirectory.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblImportTitle
            // 
            resources.ApplyResources(this.lblImportTitle, "lblImportTitle");
            this.lblImportTitle.Name = "lblImportTitle";
            // 
            // tabPageFileCollector
            // 
            this.tabPageFileCollector.Controls.Add(this.groupBoxFileCollector);
            resources.ApplyResources(this.tabPageFileCollector, "tabPageFileCollector");
            this.tabPageFileCollector.Name = "tabPageFileCollector";
            this.tabPageFileCollector.Tag = "FILECOLLECTOR";
            this.tabPageFileCollector.UseVisualStyleBackColor = true;
            // 
            // groupBoxFileCollector
            // 
            this.groupBoxFileCollector.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorDescription);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorDescription);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorTargetFolder);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorTargetFolder);
            this.groupBoxFileCollector.Controls.Add(this.numericUpDownFileCollectorSendMode);
            this.groupBoxFileCollector.Controls.Add(this.btnFileLogDirectory);
            this.groupBoxFileCollector.Controls.Add(this.btnFileAttachmentsDirectory);
            this.groupBoxFileCollector.Controls.Add(this.btnFileDirectory);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorDriveletter);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorDriveletter);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorPassword);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorPassword);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorDomainUser);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorDomainUser);
            this.groupBoxFileCollector.Controls.Add(this.chbFileCollectorUseMapping);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorSendmode);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorFileextension);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorFileExtension);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorLogdirectory);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorLogdirectory);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorAttachmentsdirectory);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorAttachmentsdirectory);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorTitle);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorDirectory);
            this.groupBoxFileCollector.Controls.Add(this.chbFileCollectorEnabled);
            this.groupBoxFileCollector.Controls.Add(this.txtFileCollectorDirectory);
            this.groupBoxFileCollector.Controls.Add(this.lblFileCollectorTitle);
            resources.ApplyResources(this.groupBoxFileCollector, "groupBoxFileCollector");
            this.groupBoxFileCollector.Name = "groupBoxFileCollector";
            this.groupBoxFileCollector.TabStop = false;
            this.groupBoxFileCollector.Tag = "File Collector";
            // 
            // txtFileCollectorDescription
            // 
            this.txtFileCollectorDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorDescription, "txtFileCollectorDescription");
            this.txtFileCollectorDescription.Name = "txtFileCollectorDescription";
            // 
            // lblFileCollectorDescription
            // 
            resources.ApplyResources(this.lblFileCollectorDescription, "lblFileCollectorDescription");
            this.lblFileCollectorDescription.Name = "lblFileCollectorDescription";
            // 
            // txtFileCollectorTargetFolder
            // 
            this.txtFileCollectorTargetFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorTargetFolder, "txtFileCollectorTargetFolder");
            this.txtFileCollectorTargetFolder.Name = "txtFileCollectorTargetFolder";
            this.txtFileCollectorTargetFolder.Validating += new System.ComponentModel.CancelEventHandler(this.targetfolder_Validating);
            this.txtFileCollectorTargetFolder.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblFileCollectorTargetFolder
            // 
            resources.ApplyResources(this.lblFileCollectorTargetFolder, "lblFileCollectorTargetFolder");
            this.lblFileCollectorTargetFolder.Name = "lblFileCollectorTargetFolder";
            // 
            // numericUpDownFileCollectorSendMode
            // 
            resources.ApplyResources(this.numericUpDownFileCollectorSendMode, "numericUpDownFileCollectorSendMode");
            this.numericUpDownFileCollectorSendMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownFileCollectorSendMode.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDownFileCollectorSendMode.Name = "numericUpDownFileCollectorSendMode";
            this.numericUpDownFileCollectorSendMode.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            // 
            // btnFileLogDirectory
            // 
            resources.ApplyResources(this.btnFileLogDirectory, "btnFileLogDirectory");
            this.btnFileLogDirectory.Name = "btnFileLogDirectory";
            this.btnFileLogDirectory.UseVisualStyleBackColor = true;
            this.btnFileLogDirectory.Click += new System.EventHandler(this.btnFileLogDirectory_Click);
            // 
            // btnFileAttachmentsDirectory
            // 
            resources.ApplyResources(this.btnFileAttachmentsDirectory, "btnFileAttachmentsDirectory");
            this.btnFileAttachmentsDirectory.Name = "btnFileAttachmentsDirectory";
            this.btnFileAttachmentsDirectory.UseVisualStyleBackColor = true;
            this.btnFileAttachmentsDirectory.Click += new System.EventHandler(this.btnFileAttachmentsDirectory_Click);
            // 
            // btnFileDirectory
            // 
            resources.ApplyResources(this.btnFileDirectory, "btnFileDirectory");
            this.btnFileDirectory.Name = "btnFileDirectory";
            this.btnFileDirectory.UseVisualStyleBackColor = true;
            this.btnFileDirectory.Click += new System.EventHandler(this.btnFileDirectory_Click);
            // 
            // txtFileCollectorDriveletter
            // 
            this.txtFileCollectorDriveletter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorDriveletter, "txtFileCollectorDriveletter");
            this.txtFileCollectorDriveletter.Name = "txtFileCollectorDriveletter";
            // 
            // lblFileCollectorDriveletter
            // 
            resources.ApplyResources(this.lblFileCollectorDriveletter, "lblFileCollectorDriveletter");
            this.lblFileCollectorDriveletter.Name = "lblFileCollectorDriveletter";
            // 
            // txtFileCollectorPassword
            // 
            this.txtFileCollectorPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorPassword, "txtFileCollectorPassword");
            this.txtFileCollectorPassword.Name = "txtFileCollectorPassword";
            // 
            // lblFileCollectorPassword
            // 
            resources.ApplyResources(this.lblFileCollectorPassword, "lblFileCollectorPassword");
            this.lblFileCollectorPassword.Name = "lblFileCollectorPassword";
            // 
            // txtFileCollectorDomainUser
            // 
            this.txtFileCollectorDomainUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorDomainUser, "txtFileCollectorDomainUser");
            this.txtFileCollectorDomainUser.Name = "txtFileCollectorDomainUser";
            // 
            // lblFileCollectorDomainUser
            // 
            resources.ApplyResources(this.lblFileCollectorDomainUser, "lblFileCollectorDomainUser");
            this.lblFileCollectorDomainUser.Name = "lblFileCollectorDomainUser";
            // 
            // chbFileCollectorUseMapping
            // 
            resources.ApplyResources(this.chbFileCollectorUseMapping, "chbFileCollectorUseMapping");
            this.chbFileCollectorUseMapping.Name = "chbFileCollectorUseMapping";
            this.chbFileCollectorUseMapping.UseVisualStyleBackColor = true;
            // 
            // lblFileCollectorSendmode
            // 
            resources.ApplyResources(this.lblFileCollectorSendmode, "lblFileCollectorSendmode");
            this.lblFileCollectorSendmode.Name = "lblFileCollectorSendmode";
            // 
            // lblFileCollectorFileextension
            // 
            resources.ApplyResources(this.lblFileCollectorFileextension, "lblFileCollectorFileextension");
            this.lblFileCollectorFileextension.Name = "lblFileCollectorFileextension";
            // 
            // txtFileCollectorFileExtension
            // 
            this.txtFileCollectorFileExtension.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorFileExtension, "txtFileCollectorFileExtension");
            this.txtFileCollectorFileExtension.Name = "txtFileCollectorFileExtension";
            // 
            // lblFileCollectorLogdirectory
            // 
            resources.ApplyResources(this.lblFileCollectorLogdirectory, "lblFileCollectorLogdirectory");
            this.lblFileCollectorLogdirectory.Name = "lblFileCollectorLogdirectory";
            // 
            // txtFileCollectorLogdirectory
            // 
            this.txtFileCollectorLogdirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorLogdirectory, "txtFileCollectorLogdirectory");
            this.txtFileCollectorLogdirectory.Name = "txtFileCollectorLogdirectory";
            this.txtFileCollectorLogdirectory.Validating += new System.ComponentModel.CancelEventHandler(this.directory_Validating);
            this.txtFileCollectorLogdirectory.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblFileCollectorAttachmentsdirectory
            // 
            resources.ApplyResources(this.lblFileCollectorAttachmentsdirectory, "lblFileCollectorAttachmentsdirectory");
            this.lblFileCollectorAttachmentsdirectory.Name = "lblFileCollectorAttachmentsdirectory";
            // 
            // txtFileCollectorAttachmentsdirectory
            // 
            this.txtFileCollectorAttachmentsdirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorAttachmentsdirectory, "txtFileCollectorAttachmentsdirectory");
            this.txtFileCollectorAttachmentsdirectory.Name = "txtFileCollectorAttachmentsdirectory";
            this.txtFileCollectorAttachmentsdirectory.Validating += new System.ComponentModel.CancelEventHandler(this.directory_Validating);
            this.txtFileCollectorAttachmentsdirectory.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // txtFileCollectorTitle
            // 
            this.txtFileCollectorTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorTitle, "txtFileCollectorTitle");
            this.txtFileCollectorTitle.Name = "txtFileCollectorTitle";
            // 
            // lblFileCollectorDirectory
            // 
            resources.ApplyResources(this.lblFileCollectorDirectory, "lblFileCollectorDirectory");
            this.lblFileCollectorDirectory.Name = "lblFileCollectorDirectory";
            // 
            // chbFileCollectorEnabled
            // 
            resources.ApplyResources(this.chbFileCollectorEnabled, "chbFileCollectorEnabled");
            this.chbFileCollectorEnabled.Name = "chbFileCollectorEnabled";
            this.chbFileCollectorEnabled.UseVisualStyleBackColor = true;
            // 
            // txtFileCollectorDirectory
            // 
            this.txtFileCollectorDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFileCollectorDirectory, "txtFileCollectorDirectory");
            this.txtFileCollectorDirectory.Name = "txtFileCollectorDirectory";
            this.txtFileCollectorDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.directory_Validating);
            this.txtFileCollectorDirectory.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblFileCollectorTitle
            // 
            resources.ApplyResources(this.lblFileCollectorTitle, "lblFileCollectorTitle");
            this.lblFileCollectorTitle.Name = "lblFileCollectorTitle";
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.groupBoxSettingsValidation);
            this.tabPageSettings.Controls.Add(this.groupBoxSettingsValues);
            this.tabPageSettings.Controls.Add(this.groupBoxSettingsEmail);
            resources.ApplyResources(this.tabPageSettings, "tabPageSettings");
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Tag = "SETTINGS";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // groupBoxSettingsValidation
            // 
            this.groupBoxSettingsValidation.Controls.Add(this.chbValidationIsValidation);
            this.groupBoxSettingsValidation.Controls.Add(this.chbValidationIsAttachmentfolder);
            this.groupBoxSettingsValidation.Controls.Add(this.chbValidationIsDirectory);
            resources.ApplyResources(this.groupBoxSettingsValidation, "groupBoxSettingsValidation");
            this.groupBoxSettingsValidation.Name = "groupBoxSettingsValidation";
            this.groupBoxSettingsValidation.TabStop = false;
            // 
            // chbValidationIsValidation
            // 
            resources.ApplyResources(this.chbValidationIsValidation, "chbValidationIsValidation");
            this.chbValidationIsValidation.Name = "chbValidationIsValidation";
            this.chbValidationIsValidation.UseVisualStyleBackColor = true;
            // 
            // chbValidationIsAttachmentfolder
            // 
            resources.ApplyResources(this.chbValidationIsAttachmentfolder, "chbValidationIsAttachmentfolder");
            this.chbValidationIsAttachmentfolder.Name = "chbValidationIsAttachmentfolder";
            this.chbValidationIsAttachmentfolder.UseVisualStyleBackColor = true;
            // 
            // chbValidationIsDirectory
            // 
            resources.ApplyResources(this.chbValidationIsDirectory, "chbValidationIsDirectory");
            this.chbValidationIsDirectory.Name = "chbValidationIsDirectory";
            this.chbValidationIsDirectory.UseVisualStyleBackColor = true;
            // 
            // groupBoxSettingsValues
            // 
            this.groupBoxSettingsValues.Controls.Add(this.numericUpDownQuarantineTimeHours);
            this.groupBoxSettingsValues.Controls.Add(this.numericUpDownQuarantineTimeMinutes);
            this.groupBoxSettingsValues.Controls.Add(this.label2);
            this.groupBoxSettingsValues.Controls.Add(this.numericUpDownFtpIntervalMinutes);
            this.groupBoxSettingsValues.Controls.Add(this.numericUpDownArchivingdays);
            this.groupBoxSettingsValues.Controls.Add(this.numericUpDownDelaySeconds);
            this.groupBoxSettingsValues.Controls.Add(this.lblSettingsFtpIntervalMinutes);
            this.groupBoxSettingsValues.Controls.Add(this.lblSettingsQuarantineTime);
            this.groupBoxSettingsValues.Controls.Add(this.lblSettingsArchivingDays);
            this.groupBoxSettingsValues.Controls.Add(this.lblSettingsDelay);
            this.groupBoxSettingsValues.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxSettingsValues, "groupBoxSettingsValues");
            this.groupBoxSettingsValues.Name = "groupBoxSettingsValues";
            this.groupBoxSettingsValues.TabStop = false;
            // 
            // numericUpDownQuarantineTimeHours
            // 
            resources.ApplyResources(this.numericUpDownQuarantineTimeHours, "numericUpDownQuarantineTimeHours");
            this.numericUpDownQuarantineTimeHours.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownQuarantineTimeHours.Name = "numericUpDownQuarantineTimeHours";
            this.numericUpDownQuarantineTimeHours.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDownQuarantineTimeMinutes
            // 
            resources.ApplyResources(this.numericUpDownQuarantineTimeMinutes, "numericUpDownQuarantineTimeMinutes");
            this.numericUpDownQuarantineTimeMinutes.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.numericUpDownQuarantineTimeMinutes.Name = "numericUpDownQuarantineTimeMinutes";
            this.numericUpDownQuarantineTimeMinutes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDownFtpIntervalMinutes
            // 
            resources.ApplyResources(this.numericUpDownFtpIntervalMinutes, "numericUpDownFtpIntervalMinutes");
            this.numericUpDownFtpIntervalMinutes.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDownFtpIntervalMinutes.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownFtpIntervalMinutes.Name = "numericUpDownFtpIntervalMinutes";
            this.numericUpDownFtpIntervalMinutes.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // numericUpDownArchivingdays
            // 
            resources.ApplyResources(this.numericUpDownArchivingdays, "numericUpDownArchivingdays");
            this.numericUpDownArchivingdays.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numericUpDownArchivingdays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownArchivingdays.Name = "numericUpDownArchivingdays";
            this.numericUpDownArchivingdays.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // numericUpDownDelaySeconds
            // 
            this.numericUpDownDelaySeconds.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.numericUpDownDelaySeconds, "numericUpDownDelaySeconds");
            this.numericUpDownDelaySeconds.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDownDelaySeconds.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownDelaySeconds.Name = "numericUpDownDelaySeconds";
            this.numericUpDownDelaySeconds.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblSettingsFtpIntervalMinutes
            // 
            resources.ApplyResources(this.lblSettingsFtpIntervalMinutes, "lblSettingsFtpIntervalMinutes");
            this.lblSettingsFtpIntervalMinutes.Name = "lblSettingsFtpIntervalMinutes";
            // 
            // lblSettingsQuarantineTime
            // 
            resources.ApplyResources(this.lblSettingsQuarantineTime, "lblSettingsQuarantineTime");
            this.lblSettingsQuarantineTime.Name = "lblSettingsQuarantineTime";
            // 
            // lblSettingsArchivingDays
            // 
            resources.ApplyResources(this.lblSettingsArchivingDays, "lblSettingsArchivingDays");
            this.lblSettingsArchivingDays.Name = "lblSettingsArchivingDays";
            // 
            // lblSettingsDelay
            // 
            resources.ApplyResources(this.lblSettingsDelay, "lblSettingsDelay");
            this.lblSettingsDelay.Name = "lblSettingsDelay";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBoxSettingsEmail
            // 
            this.groupBoxSettingsEmail.Controls.Add(this.btnEmailClear);
            this.groupBoxSettingsEmail.Controls.Add(this.txtEmailNewAddress);
            this.groupBoxSettingsEmail.Controls.Add(this.btnEmailRemove);
            this.groupBoxSettingsEmail.Controls.Add(this.btnEmailAdd);
            this.groupBoxSettingsEmail.Controls.Add(this.lstEmailReceivers);
            this.groupBoxSettingsEmail.Controls.Add(this.chbEmailEnabled);
            this.groupBoxSettingsEmail.Controls.Add(this.txtEmailServer);
            this.groupBoxSettingsEmail.Controls.Add(this.txtEmailSubject);
            this.groupBoxSettingsEmail.Controls.Add(this.txtEmailSender);
            this.groupBoxSettingsEmail.Controls.Add(this.lblEmailServer);
            this.groupBoxSettingsEmail.Controls.Add(this.lblEmailSubject);
            this.groupBoxSettingsEmail.Controls.Add(this.lblEmailReceivers);
            this.groupBoxSettingsEmail.Controls.Add(this.lblEmailSender);
            resources.ApplyResources(this.groupBoxSettingsEmail, "groupBoxSettingsEmail");
            this.groupBoxSettingsEmail.Name = "groupBoxSettingsEmail";
            this.groupBoxSettingsEmail.TabStop = false;
            // 
            // btnEmailClear
            // 
            resources.ApplyResources(this.btnEmailClear, "btnEmailClear");
            this.btnEmailClear.Name = "btnEmailClear";
            this.btnEmailClear.UseVisualStyleBackColor = true;
            this.btnEmailClear.Click += new System.EventHandler(this.btnEmailClear_Click);
            // 
            // txtEmailNewAddress
            // 
            this.txtEmailNewAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtEmailNewAddress, "txtEmailNewAddress");
            this.txtEmailNewAddress.Name = "txtEmailNewAddress";
            // 
            // btnEmailRemove
            // 
            resources.ApplyResources(this.btnEmailRemove, "btnEmailRemove");
            this.btnEmailRemove.Name = "btnEmailRemove";
            this.btnEmailRemove.UseVisualStyleBackColor = true;
            this.btnEmailRemove.Click += new System.EventHandler(this.btnRemoveEmail_Click);
            // 
            // btnEmailAdd
            // 
            resources.ApplyResources(this.btnEmailAdd, "btnEmailAdd");
            this.btnEmailAdd.Name = "btnEmailAdd";
            this.btnEmailAdd.UseVisualStyleBackColor = true;
            this.btnEmailAdd.Click += new System.EventHandler(this.btnAddEmail_Click);
            // 
            // lstEmailReceivers
            // 
            this.lstEmailReceivers.FormattingEnabled = true;
            resources.ApplyResources(this.lstEmailReceivers, "lstEmailReceivers");
            this.lstEmailReceivers.Name = "lstEmailReceivers";
            // 
            // chbEmailEnabled
            // 
            resources.ApplyResources(this.chbEmailEnabled, "chbEmailEnabled");
            this.chbEmailEnabled.Name = "chbEmailEnabled";
            this.chbEmailEnabled.UseVisualStyleBackColor = true;
            // 
            // txtEmailServer
            // 
            this.txtEmailServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtEmailServer, "txtEmailServer");
            this.txtEmailServer.Name = "txtEmailServer";
            // 
            // txtEmailSubject
            // 
            this.txtEmailSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtEmailSubject, "txtEmailSubject");
            this.txtEmailSubject.Name = "txtEmailSubject";
            // 
            // txtEmailSender
            // 
            this.txtEmailSender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtEmailSender, "txtEmailSender");
            this.txtEmailSender.Name = "txtEmailSender";
            this.txtEmailSender.Validating += new System.ComponentModel.CancelEventHandler(this.email_Validating);
            this.txtEmailSender.Validated += new System.EventHandler(this.textbox_Validated);
            // 
            // lblEmailServer
            // 
            resources.ApplyResources(this.lblEmailServer, "lblEmailServer");
            this.lblEmailServer.Name = "lblEmailServer";
            // 
            // lblEmailSubject
            // 
            resources.ApplyResources(this.lblEmailSubject, "lblEmailSubject");
            this.lblEmailSubject.Name = "lblEmailSubject";
            // 
            // lblEmailReceivers
            // 
            resources.ApplyResources(this.lblEmailReceivers, "lblEmailReceivers");
            this.lblEmailReceivers.Name = "lblEmailReceivers";
            // 
            // lblEmailSender
            // 
            resources.ApplyResources(this.lblEmailSender, "lblEmailSender");
            this.lblEmailSender.Name = "lblEmailSender";
            // 
            // XmlTransferbindingSource
            // 
            this.XmlTransferbindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.Handler_ListChanged);
            // 
            // PdfTransferbindingSource
            // 
            this.PdfTransferbindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.Handler_ListChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.serviceToolStripMenuItem,
            this.mnuSettingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.mnuInfoFormToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewToolStripMenuItem,
            this.mnuOpenToolStripMenuItem,
            this.toolStripSeparator5,
            this.mnuSaveToolStripMenuItem,
            this.mnuSaveAsToolStripMenuItem,
            this.toolStripSeparator6,
            this.mnuCloseToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // mnuNewToolStripMenuItem
            // 
            this.mnuNewToolStripMenuItem.Name = "mnuNewToolStripMenuItem";
            resources.ApplyResources(this.mnuNewToolStripMenuItem, "mnuNewToolStripMenuItem");
            this.mnuNewToolStripMenuItem.Click += new System.EventHandler(this.mnuNewToolStripMenuItem_Click);
            // 
            // mnuOpenToolStripMenuItem
            // 
            this.mnuOpenToolStripMenuItem.Name = "mnuOpenToolStripMenuItem";
            resources.ApplyResources(this.mnuOpenToolStripMenuItem, "mnuOpenToolStripMenuItem");
            this.mnuOpenToolStripMenuItem.Click += new System.EventHandler(this.mnuOpenToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // mnuSaveToolStripMenuItem
            // 
            this.mnuSaveToolStripMenuItem.Name = "mnuSaveToolStripMenuItem";
            resources.ApplyResources(this.mnuSaveToolStripMenuItem, "mnuSaveToolStripMenuItem");
            this.mnuSaveToolStripMenuItem.Click += new System.EventHandler(this.mnuSaveToolStripMenuItem_Click);
            // 
            // mnuSaveAsToolStripMenuItem
            // 
            this.mnuSaveAsToolStripMenuItem.Name = "mnuSaveAsToolStripMenuItem";
            resources.ApplyResources(this.mnuSaveAsToolStripMenuItem, "mnuSaveAsToolStripMenuItem");
            this.mnuSaveAsToolStripMenuItem.Click += new System.EventHandler(this.mnuSaveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // mnuCloseToolStripMenuItem
            // 
            this.mnuCloseToolStripMenuItem.Name = "mnuCloseToolStripMenuItem";
            resources.ApplyResources(this.mnuCloseToolStripMenuItem, "mnuCloseToolStripMenuItem");
            this.mnuCloseToolStripMenuItem.Click += new System.EventHandler(this.mnuCloseToolStripMenuItem_Click);
            // 
            // serviceToolStripMenuItem
            // 
            this.serviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMipsStatusToolStripMenuItem,
            this.mnuMipsStartToolStripMenuItem,
            this.mnuMipsStopToolStripMenuItem,
            this.mnuMipsLogsToolStripMenuItem,
            this.mnuMipsToolStripSeparator,
            this.mnuMips2StatusToolStripMenuItem,
            this.mnuMips2StartToolStripMenuItem,
            this.mnuMips2StopToolStripMenuItem,
            this.mnuMips2LogsToolStripMenuItem,
            this.mnuMips2ToolStripSeparator,
            this.mnuFtpExportStatusToolStripMenuItem,
            this.mnuFtpExportStartToolStripMenuItem,
            this.mnuFtpExportStopToolStripMenuItem,
            this.mnuFtpExportLogsToolStripMenuItem,
            this.mnuFtpExportToolStripSeparator,
            this.mnuFtpImportStatusToolStripMenuItem,
            this.mnuFtpImportStartToolStripMenuItem,
            this.mnuFtpImportStopToolStripMenuItem,
            this.mnuFtpImportLogsToolStripMenuItem,
            this.mnuFtpImportToolStripSeparator,
            this.mnuFileCollectorStatusToolStripMenuItem,
            this.mnuFileCollectorStartToolStripMenuItem,
            this.mnuFileCollectorStopToolStripMenuItem,
            this.mnuFileCollectorLogsToolStripMenuItem,
            this.mnuFileCollectorToolStripSeparator});
            this.serviceToolStripMenuItem.Name = "serviceToolStripMenuItem";
            resources.ApplyResources(this.serviceToolStripMenuItem, "serviceToolStripMenuItem");
            this.serviceToolStripMenuItem.Tag = "SERVICE";
            this.serviceToolStripMenuItem.DropDownClosed += new System.EventHandler(this.serviceToolStripMenuItem_DropDownClosed);
            this.serviceToolStripMenuItem.DropDownOpening += new System.EventHandler(this.serviceToolStripMenuItem_DropDownOpening);
            this.serviceToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.serviceToolStripMenuItem_DropDownItemClicked);
            // 
            // mnuMipsStatusToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuMipsStatusToolStripMenuItem, "mnuMipsStatusToolStripMenuItem");
            this.mnuMipsStatusToolStripMenuItem.Name = "mnuMipsStatusToolStripMenuItem";
            // 
            // mnuMipsStartToolStripMenuItem
            // 
            this.mnuMipsStartToolStripMenuItem.Name = "mnuMipsStartToolStripMenuItem";
            resources.ApplyResources(this.mnuMipsStartToolStripMenuItem, "mnuMipsStartToolStripMenuItem");
            this.mnuMipsStartToolStripMenuItem.Tag = "MIPS";
            this.mnuMipsStartToolStripMenuItem.Click += new System.EventHandler(this.serviceStart_Click);
            // 
            // mnuMipsStopToolStripMenuItem
            // 
            this.mnuMipsStopToolStripMenuItem.Name = "mnuMipsStopToolStripMenuItem";
            resources.ApplyResources(this.mnuMipsStopToolStripMenuItem, "mnuMipsStopToolStripMenuItem");
            this.mnuMipsStopToolStripMenuItem.Tag = "MIPS";
            this.mnuMipsStopToolStripMenuItem.Click += new System.EventHandler(this.serviceStop_Click);
            // 
            // mnuMipsLogsToolStripMenuItem
            // 
            this.mnuMipsLogsToolStripMenuItem.Name = "mnuMipsLogsToolStripMenuItem";
            resources.ApplyResources(this.mnuMipsLogsToolStripMenuItem, "mnuMipsLogsToolStripMenuItem");
            this.mnuMipsLogsToolStripMenuItem.Tag = "MIPS";
            this.mnuMipsLogsToolStripMenuItem.Click += new System.EventHandler(this.explorerLogs_Click);
            // 
            // mnuMipsToolStripSeparator
            // 
            this.mnuMipsToolStripSeparator.Name = "mnuMipsToolStripSeparator";
            resources.ApplyResources(this.mnuMipsToolStripSeparator, "mnuMipsToolStripSeparator");
            // 
            // mnuMips2StatusToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuMips2StatusToolStripMenuItem, "mnuMips2StatusToolStripMenuItem");
            this.mnuMips2StatusToolStripMenuItem.Name = "mnuMips2StatusToolStripMenuItem";
            // 
            // mnuMips2StartToolStripMenuItem
            // 
            this.mnuMips2StartToolStripMenuItem.Name = "mnuMips2StartToolStripMenuItem";
            resources.ApplyResources(this.mnuMips2StartToolStripMenuItem, "mnuMips2StartToolStripMenuItem");
            this.mnuMips2StartToolStripMenuItem.Tag = "MIPS2";
            this.mnuMips2StartToolStripMenuItem.Click += new System.EventHandler(this.serviceStart_Click);
            // 
            // mnuMips2StopToolStripMenuItem
            // 
            this.mnuMips2StopToolStripMenuItem.Name = "mnuMips2StopToolStripMenuItem";
            resources.ApplyResources(this.mnuMips2StopToolStripMenuItem, "mnuMips2StopToolStripMenuItem");
            this.mnuMips2StopToolStripMenuItem.Tag = "MIPS2";
            this.mnuMips2StopToolStripMenuItem.Click += new System.EventHandler(this.serviceStop_Click);
            // 
            // mnuMips2LogsToolStripMenuItem
            // 
            this.mnuMips2LogsToolStripMenuItem.Name = "mnuMips2LogsToolStripMenuItem";
            resources.ApplyResources(this.mnuMips2LogsToolStripMenuItem, "mnuMips2LogsToolStripMenuItem");
            this.mnuMips2LogsToolStripMenuItem.Tag = "MIPS2";
            this.mnuMips2LogsToolStripMenuItem.Click += new System.EventHandler(this.explorerLogs_Click);
            // 
            // mnuMips2ToolStripSeparator
            // 
            this.mnuMips2ToolStripSeparator.Name = "mnuMips2ToolStripSeparator";
            resources.ApplyResources(this.mnuMips2ToolStripSeparator, "mnuMips2ToolStripSeparator");
            // 
            // mnuFtpExportStatusToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuFtpExportStatusToolStripMenuItem, "mnuFtpExportStatusToolStripMenuItem");
            this.mnuFtpExportStatusToolStripMenuItem.Name = "mnuFtpExportStatusToolStripMenuItem";
            // 
            // mnuFtpExportStartToolStripMenuItem
            // 
            this.mnuFtpExportStartToolStripMenuItem.Name = "mnuFtpExportStartToolStripMenuItem";
            resources.ApplyResources(this.mnuFtpExportStartToolStripMenuItem, "mnuFtpExportStartToolStripMenuItem");
            this.mnuFtpExportStartToolStripMenuItem.Tag = "VALVOVIOFTPEXPORT";
            this.mnuFtpExportStartToolStripMenuItem.Click += new System.EventHandler(this.serviceStart_Click);
            // 
            // mnuFtpExportStopToolStripMenuItem
            // 
            this.mnuFtpExportStopToolStripMenuItem.Name = "mnuFtpExportStopToolStripMenuItem";
            resources.ApplyResources(this.mnuFtpExportStopToolStripMenuItem, "mnuFtpExportStopToolStripMenuItem");
            this.mnuFtpExportStopToolStripMenuItem.Tag = "VALVOVIOFTPEXPORT";
            this.mnuFtpExportStopToolStripMenuItem.Click += new System.EventHandler(this.serviceStop_Click);
            // 
            // mnuFtpExportLogsToolStripMenuItem
            // 
            this.mnuFtpExportLogsToolStripMenuItem.Name = "mnuFtpExportLogsToolStripMenuItem";
            resources.ApplyResources(this.mnuFtpExportLogsToolStripMenuItem, "mnuFtpExportLogsToolStripMenuItem");
            this.mnuFtpExportLogsToolStripMenuItem.Tag = "VALVOVIOFTPEXPORT";
            this.mnuFtpExportLogsToolStripMenuItem.Click += new System.EventHandler(this.explorerLogs_Click);
            // 
            // mnuFtpExportToolStripSeparator
            // 
            this.mnuFtpExportToolStripSeparator.Name = "mnuFtpExportToolStripSeparator";
            resources.ApplyResources(this.mnuFtpExportToolStripSeparator, "mnuFtpExportToolStripSeparator");
            // 
            // mnuFtpImportStatusToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuFtpImportStatusToolStripMenuItem, "mnuFtpImportStatusToolStripMenuItem");
            this.mnuFtpImportStatusToolStripMenuItem.Name = "mnuFtpImportStatusToolStripMenuItem";
            // 
            // mnuFtpImportStartToolStripMenuItem
            // 
            this.mnuFtpImportStartToolStripMenuItem.Name = "mnuFtpImportStartToolStripMenuItem";
            resources.ApplyResources(this.mnuFtpImportStartToolStripMenuItem, "mnuFtpImportStartToolStripMenuItem");
            this.mnuFtpImportStartToolStripMenuItem.Tag = "VALVOVIOFTPIMPORT";
            this.mnuFtpImportStartToolStripMenuItem.Click += new System.EventHandler(this.serviceStart_Click);
            // 
            // mnuFtpImportStopToolStripMenuItem
            // 
            this.mnuFtpImportStopToolStripMenuItem.Name = "mnuFtpImportStopToolStripMenuItem";
            resources.ApplyResources(this.mnuFtpImportStopToolStripMenuItem, "mnuFtpImportStopToolStripMenuItem");
            this.mnuFtpImportStopToolStripMenuItem.Tag = "VALVOVIOFTPIMPORT";
            this.mnuFtpImportStopToolStripMenuItem.Click += new System.EventHandler(this.serviceStop_Click);
            // 
            // mnuFtpImportLogsToolStripMenuItem
            // 
            this.mnuFtpImportLogsToolStripMenuItem.Name = "mnuFtpImportLogsToolStripMenuItem";
            resources.ApplyResources(this.mnuFtpImportLogsToolStripMenuItem, "mnuFtpImportLogsToolStripMenuItem");
            this.mnuFtpImportLogsToolStripMenuItem.Tag = "VALVOVIOFTPIMPORT";
            this.mnuFtpImportLogsToolStripMenuItem.Click += new System.EventHandler(this.explorerLogs_Click);
            // 
            // mnuFtpImportToolStripSeparator
            // 
            this.mnuFtpImportToolStripSeparator.Name = "mnuFtpImportToolStripSeparator";
            resources.ApplyResources(this.mnuFtpImportToolStripSeparator, "mnuFtpImportToolStripSeparator");
            // 
            // mnuFileCollectorStatusToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuFileCollectorStatusToolStripMenuItem, "mnuFileCollectorStatusToolStripMenuItem");
            this.mnuFileCollectorStatusToolStripMenuItem.Name = "mnuFileCollectorStatusToolStripMenuItem";
            // 
            // mnuFileCollectorStartToolStripMenuItem
            // 
            this.mnuFileCollectorStartToolStripMenuItem.Name = "mnuFileCollectorStartToolStripMenuItem";
            resources.ApplyResources(this.mnuFileCollectorStartToolStripMenuItem, "mnuFileCollectorStartToolStripMenuItem");
            this.mnuFileCollectorStartToolStripMenuItem.Tag = "VALVOVIOFILECOLLECTOR";
            this.mnuFileCollectorStartToolStripMenuItem.Click += new System.EventHandler(this.serviceStart_Click);
            // 
            // mnuFileCollectorStopToolStripMenuItem
            // 
            this.mnuFileCollectorStopToolStripMenuItem.Name = "mnuFileCollectorStopToolStripMenuItem";
            resources.ApplyResources(this.mnuFileCollectorStopToolStripMenuItem, "mnuFileCollectorStopToolStripMenuItem");
            this.mnuFileCollectorStopToolStripMenuItem.Tag = "VALVOVIOFILECOLLECTOR";
            this.mnuFileCollectorStopToolStripMenuItem.Click += new System.EventHandler(this.serviceStop_Click);
            // 
            // mnuFileCollectorLogsToolStripMenuItem
            // 
            this.mnuFileCollectorLogsToolStripMenuItem.Name = "mnuFileCollectorLogsToolStripMenuItem";
            resources.ApplyResources(this.mnuFileCollectorLogsToolStripMenuItem, "mnuFileCollectorLogsToolStripMenuItem");
            this.mnuFileCollectorLogsToolStripMenuItem.Tag = "VALVOVIOFILECOLLECTOR";
            this.mnuFileCollectorLogsToolStripMenuItem.Click += new System.EventHandler(this.explorerLogs_Click);
            // 
            // mnuFileCollectorToolStripSeparator
            // 
            this.mnuFileCollectorToolStripSeparator.Name = "mnuFileCollectorToolStripSeparator";
            resources.ApplyResources(this.mnuFileCollectorToolStripSeparator, "mnuFileCollectorToolStripSeparator");
            // 
            // mnuSettingsToolStripMenuItem
            // 
            this.mnuSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuValidateFileToolStripMenuItem,
            this.mnuValidateToolStripMenuItem,
            this.toolStripSeparator4,
            this.mnuDefaultTextToolStripMenuItem,
            this.showAllTabsToolStripMenuItem});
            this.mnuSettingsToolStripMenuItem.Name = "mnuSettingsToolStripMenuItem";
            resources.ApplyResources(this.mnuSettingsToolStripMenuItem, "mnuSettingsToolStripMenuItem");
            // 
            // mnuValidateFileToolStripMenuItem
            // 
            this.mnuValidateFileToolStripMenuItem.Name = "mnuValidateFileToolStripMenuItem";
            resources.ApplyResources(this.mnuValidateFileToolStripMenuItem, "mnuValidateFileToolStripMenuItem");
            this.mnuValidateFileToolStripMenuItem.Click += new System.EventHandler(this.mnuValidateFileToolStripMenuItem_Click);
            // 
            // mnuValidateToolStripMenuItem
            // 
            this.mnuValidateToolStripMenuItem.CheckOnClick = true;
            this.mnuValidateToolStripMenuItem.Name = "mnuValidateToolStripMenuItem";
            resources.ApplyResources(this.mnuValidateToolStripMenuItem, "mnuValidateToolStripMenuItem");
            this.mnuValidateToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuValidateToolStripMenuItem_CheckStateChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // mnuDefaultTextToolStripMenuItem
            // 
            this.mnuDefaultTextToolStripMenuItem.Name = "mnuDefaultTextToolStripMenuItem";
            resources.ApplyResources(this.mnuDefaultTextToolStripMenuItem, "mnuDefaultTextToolStripMenuItem");
            this.mnuDefaultTextToolStripMenuItem.Click += new System.EventHandler(this.mnuValidateUseConfigUrlToolStripMenuItem_Click);
            // 
            // showAllTabsToolStripMenuItem
            // 
            this.showAllTabsToolStripMenuItem.Name = "showAllTabsToolStripMenuItem";
            resources.ApplyResources(this.showAllTabsToolStripMenuItem, "showAllTabsToolStripMenuItem");
            this.showAllTabsToolStripMenuItem.Click += new System.EventHandler(this.showAllTabsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xmlConverterToolStripMenuItem,
            this.searchLogsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // xmlConverterToolStripMenuItem
            // 
            this.xmlConverterToolStripMenuItem.Name = "xmlConverterToolStripMenuItem";
            resources.ApplyResources(this.xmlConverterToolStripMenuItem, "xmlConverterToolStripMenuItem");
            this.xmlConverterToolStripMenuItem.Click += new System.EventHandler(this.xmlConverterToolStripMenuItem_Click);
            // 
            // searchLogsToolStripMenuItem
            // 
            this.searchLogsToolStripMenuItem.Name = "searchLogsToolStripMenuItem";
            resources.ApplyResources(this.searchLogsToolStripMenuItem, "searchLogsToolStripMenuItem");
            this.searchLogsToolStripMenuItem.Click += new System.EventHandler(this.searchLogsToolStripMenuItem_Click);
            // 
            // mnuInfoFormToolStripMenuItem
            // 
            this.mnuInfoFormToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCheckUpdateToolStripMenuItem,
            this.mnuAboutToolStripMenuItem});
            this.mnuInfoFormToolStripMenuItem.Name = "mnuInfoFormToolStripMenuItem";
            resources.ApplyResources(this.mnuInfoFormToolStripMenuItem, "mnuInfoFormToolStripMenuItem");
            // 
            // mnuCheckUpdateToolStripMenuItem
            // 
            this.mnuCheckUpdateToolStripMenuItem.Name = "mnuCheckUpdateToolStripMenuItem";
            resources.ApplyResources(this.mnuCheckUpdateToolStripMenuItem, "mnuCheckUpdateToolStripMenuItem");
            this.mnuCheckUpdateToolStripMenuItem.Click += new System.EventHandler(this.mnuCheckUpdateToolStripMenuItem_Click);
            // 
            // mnuAboutToolStripMenuItem
            // 
            this.mnuAboutToolStripMenuItem.Name = "mnuAboutToolStripMenuItem";
            resources.ApplyResources(this.mnuAboutToolStripMenuItem, "mnuAboutToolStripMenuItem");
            this.mnuAboutToolStripMenuItem.Click += new System.EventHandler(this.mnuAboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // ExportTransferbindingSource
            // 
            this.ExportTransferbindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.Handler_ListChanged);
            // 
            // ImportTransferbindingSource
            // 
            this.ImportTransferbindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.Handler_ListChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelIniPath,
            this.toolStripStatusLabelChanges});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabelIniPath
            // 
            this.toolStripStatusLabelIniPath.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelIniPath.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelIniPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelIniPath.Name = "toolStripStatusLabelIniPath";
            resources.ApplyResources(this.toolStripStatusLabelIniPath, "toolStripStatusLabelIniPath");
            this.toolStripStatusLabelIniPath.Spring = true;
            // 
            // toolStripStatusLabelChanges
            // 
            this.toolStripStatusLabelChanges.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelChanges.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelChanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelChanges.Name = "toolStripStatusLabelChanges";
            resources.ApplyResources(this.toolStripStatusLabelChanges, "toolStripStatusLabelChanges");
            // 
            // FileCollectorTransferbindingSource
            // 
            this.FileCollectorTransferbindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.Handler_ListChanged);
            // 
            // toolStripComboBoxSearch
            // 
            resources.ApplyResources(this.toolStripComboBoxSearch, "toolStripComboBoxSearch");
            this.toolStripComboBoxSearch.Name = "toolStripComboBoxSearch";
            this.toolStripComboBoxSearch.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxSelection_SelectedIndexChanged);
            // 
            // toolStripLabelSearch
            // 
            this.toolStripLabelSearch.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabelSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripLabelSearch, "toolStripLabelSearch");
            this.toolStripLabelSearch.IsLink = true;
            this.toolStripLabelSearch.LinkColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabelSearch.Name = "toolStripLabelSearch";
            this.toolStripLabelSearch.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabelSearch.Click += new System.EventHandler(this.toolStripLabelSearch_Click);
            // 
            // toolStripLabelClear
            // 
            this.toolStripLabelClear.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabelClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripLabelClear, "toolStripLabelClear");
            this.toolStripLabelClear.IsLink = true;
            this.toolStripLabelClear.LinkColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabelClear.Name = "toolStripLabelClear";
            this.toolStripLabelClear.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabelClear.Click += new System.EventHandler(this.toolStripLabelClear_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxSearch,
            this.toolStripSeparator2,
            this.toolStripLabelSearch,
            this.toolStripLabelClear});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // EditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.transferbindingNavigator);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "EditorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditorForm_FormClosing);
            this.Load += new System.EventHandler(this.EditorForm_Load);
            this.TextChanged += new System.EventHandler(this.MIPS_Service_Controller_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this.transferbindingNavigator)).EndInit();
            this.transferbindingNavigator.ResumeLayout(false);
            this.transferbindingNavigator.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageXml.ResumeLayout(false);
            this.groupBoxXml.ResumeLayout(false);
            this.groupBoxXml.PerformLayout();
            this.tabPagePdf.ResumeLayout(false);
            this.groupBoxPdf.ResumeLayout(false);
            this.groupBoxPdf.PerformLayout();
            this.tabPageFTPExport.ResumeLayout(false);
            this.groupBoxFtpExport.ResumeLayout(false);
            this.groupBoxFtpExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExportFtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExportSendMode)).EndInit();
            this.tabPageFTPImport.ResumeLayout(false);
            this.groupBoxFtpImport.ResumeLayout(false);
            this.groupBoxFtpImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImportFtpPort)).EndInit();
            this.tabPageFileCollector.ResumeLayout(false);
            this.groupBoxFileCollector.ResumeLayout(false);
            this.groupBoxFileCollector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFileCollectorSendMode)).EndInit();
            this.tabPageSettings.ResumeLayout(false);
            this.groupBoxSettingsValidation.ResumeLayout(false);
            this.groupBoxSettingsValidation.PerformLayout();
            this.groupBoxSettingsValues.ResumeLayout(false);
            this.groupBoxSettingsValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuarantineTimeHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuarantineTimeMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpIntervalMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArchivingdays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelaySeconds)).EndInit();
            this.groupBoxSettingsEmail.ResumeLayout(false);
            this.groupBoxSettingsEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XmlTransferbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PdfTransferbindingSource)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExportTransferbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportTransferbindingSource)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileCollectorTransferbindingSource)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
        private Facade facade;

        internal AppconfigSettings appconfig;

        public bool EDITOR_TESTING;

        public int changesCounter;

        #region Form
        public string FormTitleText_NameAndVersion { get; set; }
        public string cmdLineFileParameter { get; set; }
        public string StatusPath { get { return toolStripStatusLabelIniPath.Text; } set { toolStripStatusLabelIniPath.Text = value; } }
        public TabPage TabPageSelected { get; set; }
        public int ChangesCounter { get { return changesCounter; } set { changesCounter = value; if (changesCounter > 0) { toolStripStatusLabelChanges.Text = Resources.EditorFormStatusFileUnsaved; } else { toolStripStatusLabelChanges.Text = Resources.msgfileSavedTitle; } } }
        #endregion Form

        public void AddToFormTitle(string text, bool overwrite)
        {
            if (overwrite)
            {
                this.Text = text;
            }
            else
            {
                this.Text += text;
            }
        }

        public void ShowErrorBox(string error, string title)
        {
            try
            {
                MessageBox.Show(error, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch
            {
            }
        }



        public EditorForm(string cmdlineparameter)
        {
            try
            {

                if (!string.IsNullOrEmpty(cmdlineparameter))
                {
                    cmdLineFileParameter = cmdlineparameter;
                }

                this.appconfig = new AppconfigSettings();
                if (appconfig.CultureEnabled)
                {
                    CultureLocalization localization = new CultureLocalization();
                    localization.ChangeCulture(appconfig.getCulture);
                    if (!string.IsNullOrEmpty(appconfig.getUICulture))
                    {
                        localization.ChangeUICulture(appconfig.getUICulture);
                    }
                }

                this.EDITOR_TESTING = this.appconfig.EditorTesting;

                // designer
                InitializeComponent();

                this.facade = new Facade(this);
                this.SetStartingValues();
            }
            catch (Exception ex)
            {
                this.ShowErrorBox(ex.ToString(), Resources.ErrorMsgInitTitle);
            }
        }

        private void EditorForm_Load(object sender, EventArgs e)
        {
            this.facade.initialize_CoreInstance();
        }

        private void EditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.StatusPath) && this.ChangesCounter > 0)
            {
                DialogResult dr = MessageBox.Show(this.StatusPath, Resources.ConfirmSavefileTitle, MessageBoxButtons.YesNoCancel);
                if (dr == DialogResult.Yes)
                {
                    this.TabPageSelected.Focus();
                    this.facade.SaveFiles();
                    this.facade.clear_ServiceControllers();
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
        #region Handling the inifile data load/save/validate checks
        public void clearDatabindings(System.Windows.Forms.GroupBox name)
        {
            System.Windows.Forms.TextBox tb;
            System.Windows.Forms.CheckBox chb;
            System.Windows.Forms.NumericUpDown nud;

            foreach (Control c in name.Controls)
            {
                tb = c as System.Windows.Forms.TextBox;
                chb = c as System.Windows.Forms.CheckBox;
                nud = c as System.Windows.Forms.NumericUpDown;

                if (tb != null)
                {
                    tb.DataBindings.Clear();
                    tb.Text = string.Empty;
                }
                else if (chb != null)
                {
                    chb.DataBindings.Clear();
                    chb.Checked = false;
                }
                else if (nud != null)
                {
                    nud.DataBindings.Clear();
                }
            }
        }

        private void normalizeColors(System.Windows.Forms.GroupBox name)
        {
            System.Windows.Forms.TextBox tb;

            foreach (Control c in name.Controls)
            {
                tb = c as System.Windows.Forms.TextBox;

                if (tb != null)
                {
                    tb.ForeColor = System.Drawing.Color.Black;
                    tb.BackColor = System.Drawing.Color.White;
                }
            }
        }

        internal void addTextChangedHandler(System.Windows.Forms.GroupBox name)
        {
            try
            {
                System.Windows.Forms.TextBox tb;
                System.Windows.Forms.CheckBox chb;
                System.Windows.Forms.NumericUpDown nud;

                foreach (Control c in name.Controls)
                {
                    tb = c as System.Windows.Forms.TextBox;
                    chb = c as System.Windows.Forms.CheckBox;
                    nud = c as System.Windows.Forms.NumericUpDown;

                    if (tb != null)
                    {
                        tb.TextChanged += new EventHandler(this.ctrlState_Changed);
                    }
                    else if (chb != null)
                    {
                        chb.CheckedChanged += new EventHandler(this.ctrlState_Changed);
                    }
                    else if (nud != null)
                    {
                        nud.ValueChanged += new EventHandler(this.ctrlState_Changed);
                    }
                }
            }
            catch (Exception e)
            {
                this.ShowErrorBox(e.ToString(), Resources.ErrorMsgTitle);
            }
        }


        private void removeTextChangedHandler(System.Windows.Forms.GroupBox name)
        {
            try
            {
                System.Windows.Forms.TextBox tb;
                System.Windows.Forms.CheckBox chb;
                System.Windows.Forms.NumericUpDown nud;

                foreach (Control c in name.Controls)
                {
                    tb = c as System.Windows.Forms.TextBox;
                    chb = c as System.Windows.Forms.CheckBox;
                    nud = c as System.Windows.Forms.NumericUpDown;

                    if (tb != null)
                    {
                        tb.TextChanged -= new EventHandler(this.ctrlState_Changed);
                    }
                    else if (chb != null)
                    {
                        chb.CheckedChanged -= new EventHandler(this.ctrlState_Changed);
                    }
                    else if (nud != null)
                    {
                        nud.ValueChanged -= new EventHandler(this.ctrlState_Changed);
                    }
                }
            }
            catch (Exception e)
            {
                this.ShowErrorBox(e.ToString(), Resources.ErrorMsgTitle);
            }
        }

        private void ctrlState_Changed(object sender, EventArgs e)
        {
            System.Windows.Forms.Control ctrl = sender as System.Windows.Forms.Control;
            if (ctrl != null)
            {
                this.ChangesCounter = this.ChangesCounter + 1;
            }
        }

        private void Handler_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (this.transferbindingNavigator.BindingSource != null)
            {
                this.ChangesCounter = this.ChangesCounter + 1;
            }
        }
        #endregion Handling the inifile data load/save/validate checks

        #region Handling the tabpages
        private void showAllTabpages()
        {
            ShowTabPage(this.tabPageXml);
            ShowTabPage(this.tabPagePdf);
            ShowTabPage(this.tabPageFTPExport);
            ShowTabPage(this.tabPageFTPImport);
            ShowTabPage(this.tabPageFileCollector);
            ShowTabPage(this.tabPageSettings);
        }

        internal void HideTabPage(TabPage tp)
        {
            if (this.tabControl1.TabPages.Contains(tp))
            {
                // Mono's TabControl throws when a page is removed while a later page is selected.
                this.tabControl1.SelectedIndex = 0;
                this.tabControl1.TabPages.Remove(tp);
            }
        }

        internal void ShowTabPage(TabPage tp)
        {
            ShowTabPage(tp, tabControl1.TabPages.Count);
        }

        private void ShowTabPage(TabPage tp, int index)
        {
            if (tabControl1.TabPages.Contains(tp))
            {
                return;
            }
            InsertTabPage(tp, index);
        }

        private void InsertTabPage(TabPage tabpage, int index)
        {
            if (index < 0 || index > tabControl1.TabCount)
            {
                throw new ArgumentException("Index out of Range.");
            }
            tabControl1.TabPages.Add(tabpage);
            if (index < (tabControl1.TabCount - 1))
            {
                do
                {
                    SwapTabPages(tabpage, tabControl1.TabPages[tabControl1.TabPages.IndexOf(tabpage) - 1]);
                }
                while (tabControl1.TabPages.IndexOf(tabpage) != index);
            }
            tabControl1.SelectedTab = tabpage;
        }

        private void SwapTabPages(TabPage tp1, TabPage tp2)
        {
            if (!this.tabControl1.TabPages.Contains(tp1) || !this.tabControl1.TabPages.Contains(tp2))
            {
                throw new ArgumentException("TabPages must be in the TabControls TabPageCollection.");
            }
            int Index1 = this.tabControl1.TabPages.IndexOf(tp1);
            int Index2 = this.tabControl1.TabPages.IndexOf(tp2);
            this.tabControl1.TabPages[Index1] = tp2;
            this.tabControl1.TabPages[Index2] = tp1;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var tb = sender as TabControl;
                var tab_selected = tb.SelectedTab;
                this.facade.Core.CopyFromIndex = (int)Config.Globals.Clipboard.NONE;

                if (tab_selected != null)
                {
                    this.controlFlow(tab_selected.Tag.ToString());
                    this.TabPageSelected = tab_selected;
                    tab_selected.Focus();
                }
            }
            catch
            {
            }
        }

        private void controlFlow(string test)
        {
            bool adding = true;
            bool deleting = true;
            this.toolStripComboBoxSearch.Enabled = true;
            this.toolStripLabelSearch.Enabled = true;
            this.toolStripLabelClear.Enabled = true;

            if (test.Equals(this.tabPageXml.Tag.ToString()))
            {
                this.transferbindingNavigator.BindingSource = this.XmlTransferbindingSource;
                deleting = this.checkNavigatorIndex();
            }
            else if (test.Equals(this.tabPagePdf.Tag.ToString()))
            {
                this.transferbindingNavigator.BindingSource = this.PdfTransferbindingSource;
                deleting = this.checkNavigatorIndex();
            }
            else if (test.Equals(this.tabPageFTPExport.Tag.ToString()))
            {
                this.transferbindingNavigator.BindingSource = this.ExportTransferbindingSource;
                deleting = this.checkNavigatorIndex();
            }
            else if (test.Equals(this.tabPageFTPImport.Tag.ToString()))
            {
                this.transferbindingNavigator.BindingSource = this.ImportTransferbindingSource;
                deleting = this.checkNavigatorIndex();
            }
            else if (test.Equals(this.tabPageFileCollector.Tag.ToString()))
            {
                this.transferbindingNavigator.BindingSource = this.FileCollectorTransferbindingSource;
                deleting = this.checkNavigatorIndex();
            }
            else if (test.Equals(this.tabPageSettings.Tag.ToString()))
            {
                this.transferbindingNavigator.BindingSource = null;
                this.toolStripComboBoxSearch.Enabled = false;
                this.toolStripLabelSearch.Enabled = false;
                this.toolStripLabelClear.Enabled = false;
                adding = false;
                deleting = false;
            }

            this.bindingNavigatorAddNewItem.Enabled = adding;
            this.bindingNavigatorDeleteItem.Enabled = deleting;
        }

        private bool checkNavigatorIndex()
        {
            try
            {
                int index = int.Parse(bindingNavigatorPositionItem.Text);
                if (index == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion Handling the tabpages

        #region Handle buttons and tabpages

        internal void resetAll()
        {
            try
            {
                // reset
                this.StatusPath = string.Empty;

                this.clearDatabindings(this.groupBoxPdf);
                this.clearDatabindings(this.groupBoxXml);
                this.clearDatabindings(this.groupBoxFtpExport);
                this.clearDatabindings(this.groupBoxFtpImport);
                this.clearDatabindings(this.groupBoxFileCollector);

                // groupbox emailetc
                this.chbEmailEnabled.Checked = false;
                this.lstEmailReceivers.Items.Clear();
                this.txtEmailSender.Text = string.Empty;
                this.txtEmailServer.Text = string.Empty;
                this.txtEmailSubject.Text = string.Empty;

                this.showAllTabpages();
                this.transferbindingNavigator.BindingSource = null;

                this.XmlTransferbindingSource.DataSource = null;
                this.PdfTransferbindingSource.DataSource = null;
                this.ImportTransferbindingSource.DataSource = null;
                this.ExportTransferbindingSource.DataSource = null;
                this.FileCollectorTransferbindingSource.DataSource = null;

                this.removeTextChangedHandler(this.groupBoxSettingsEmail);
                this.removeTextChangedHandler(this.groupBoxSettingsValues);

                this.ChangesCounter = 0;
                this.TabPageSelected = null;
            }
            catch (Exception e)
            {
                this.ShowErrorBox(e.ToString(), Resources.ErrorMsgTitle);
            }
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            this.ResetAndOpenFileDialog();
        }

        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            createNewInifileButtons();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            saveFileButtons();
        }

        #region navigator
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            this.facade.BindingNavigatorAdd();
        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(Resources.ConfirmDeleteSettingTitle, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.transferbindingNavigator.BindingSource.RemoveCurrent();
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorBox(ex.ToString(), Resources.ErrorMsgTitle);
            }
        }
        #endregion navigator
        #region banner copy paste cut

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            this.facade.Copy();
            this.copyToolStripButton.Enabled = false;
        }

        private void pasteToolStripButton_Click(object sender, EventArgs e)
        {
            this.facade.Paste();

            if (!this.copyToolStripButton.Enabled)
            {
                this.copyToolStripButton.Enabled = true;
            }
            if (!this.cutToolStripButton.Enabled)
            {
                this.cutToolStripButton.Enabled = true;
            }
        }

        private void cutToolStripButton_Click(object sender, EventArgs e)
        {
            this.facade.Copy();
            this.cutToolStripButton.Enabled = false;
        }


        #endregion copy paste cut

        #region INFO FORM
        private void showAllTabsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showAllTabpages();
        }

        private void mnuCheckUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.facade.Update();
        }

        private void mnuAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutBox aboutbox = new AboutBox())
            {
                aboutbox.ShowDialog();
            }
        }

        private void mnuValidateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(this.StatusPath))
                {
                    var tabpage = this.TabPageSelected;
                    if (tabpage != null)
                    {
                        tabpage.Focus();
                    }
                    this.facade.SaveFiles();
                }
                ValidatorSettings vs = new ValidatorSettings();
                vs.IsAttachmentFolderRequired = appconfig.IsAttachmentFolderRequired;
                vs.IsDirectoryRequired = appconfig.IsDirectoryRequired;
                vs.IsValidation = appconfig.IsValidation;
                vs.IsTest = appconfig.IsTestMode;
                vs.DoConnectionTest = appconfig.DoConnectionTest;

                using (ValidateLogForm validateLogForm = new ValidateLogForm(this.facade.RunValidator(vs), this.StatusPath))
                {
                    validateLogForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorBox(ex.ToString(), Resources.ErrorMsgTitle);
            }
        }

        private void mnuValidateUseConfigUrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TabPage tab = this.TabPageSelected;
                if (tab != null)
                {
                    tab.Focus();
                    if (appconfig.EditorDefaults)
                    {
                        if (this.tabControl1.SelectedTab == this.tabPagePdf)
                        {
                            addingDefaultTexts(this.groupBoxPdf, "URL", appconfig.EditorDefaultUrl);
                            addingDefaultTexts(this.groupBoxPdf, "TITLE", appconfig.EditorDefaultScannedTitle);
                        }
                        else if (this.tabControl1.SelectedTab == this.tabPageXml)
                        {
                            addingDefaultTexts(this.groupBoxXml, "URL", appconfig.EditorDefaultUrl);
                            addingDefaultTexts(this.groupBoxXml, "TITLE", appconfig.EditorDefaultFinvoiceTitle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorBox(ex.ToString(), Resources.ErrorAppconfigTitle);
            }
        }

        private void addingDefaultTexts(System.Windows.Forms.GroupBox name, string search, string def)
        {
            if (!string.IsNullOrEmpty(def))
            {
                foreach (Control c in name.Controls)
                {
                    System.Windows.Forms.TextBox f = c as System.Windows.Forms.TextBox;

                    if (f != null)
                    {
                        if (f.Tag != null)
                        {
                            if (f.Tag.ToString().Equals(search))
                            {
                                f.Text = def;
                                break;
                            }
                        }
                    }
                }
            }

        }
        #endregion INFO FORM

        #region Handle banner and menu buttons

        private void mnuNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            createNewInifileButtons();
        }

        private void createNewInifileButtons()
        {
            try
            {
                this.InitServiceControllers(true, "createnew", false);

                this.facade.CreateNewFile();

                this.InitServiceControllers(false, "createnew", false);
            }
            catch (Exception ex)
            {
                this.ShowErrorBox(ex.ToString(), Resources.ErrorMsgMakeNewFileTitle);
            }
        }

        private void mnuOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ResetAndOpenFileDialog();
        }

        private void mnuSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileButtons();
        }

        private void saveFileButtons()
        {
            if (File.Exists(this.StatusPath))
            {
                var tabpage = this.TabPageSelected;
                if (tabpage != null)
                {
                    tabpage.Focus();
                }
                this.facade.SaveFiles();
                MessageBox.Show(this.StatusPath, Resources.msgfileSavedTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(Resources.msgNoFileSelected, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void mnuSaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.facade.Saveas();
        }

        private void mnuCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void ResetAndOpenFileDialog()
        {
            try
            {
                this.tabControl1.Visible = false;
                this.resetAll();
                this.facade.Core.ResetData();

                using (System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog())
                {
                    openFileDialog1.Filter = "XML files (*.xml)|*.xml";
                    openFileDialog1.Title = Resources.DialogOpenfileTitle;
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.facade.initialize_setInifileToCore(openFileDialog1.FileName);
                    }
                    else
                    {
                        this.tabControl1.Visible = false;
                    }
                }
            }
            catch (Exception e)
            {
                this.ShowErrorBox(e.ToString(), Resources.ErrorMsgTitle);
            }
        }
        #endregion Handle banner buttons

        private void SetStartingValues()
        {
            this.mnuMips2StatusToolStripMenuItem.Visible = false;
            this.mnuMips2StartToolStripMenuItem.Visible = false;
            this.mnuMips2StopToolStripMenuItem.Visible = false;
            this.mnuMips2LogsToolStripMenuItem.Visible = false;
            this.mnuMips2ToolStripSeparator.Visible = false;

            this.mnuFtpExportStatusToolStripMenuItem.Visible = false;
            this.mnuFtpExportStartToolStripMenuItem.Visible = false;
            this.mnuFtpExportStopToolStripMenuItem.Visible = false;
            this.mnuFtpExportLogsToolStripMenuItem.Visible = false;
            this.mnuFtpExportToolStripSeparator.Visible = false;

            this.mnuFtpImportStatusToolStripMenuItem.Visible = false;
            this.mnuFtpImportStartToolStripMenuItem.Visible = false;
            this.mnuFtpImportStopToolStripMenuItem.Visible = false;
            this.mnuFtpImportLogsToolStripMenuItem.Visible = false;
            this.mnuFtpImportToolStripSeparator.Visible = false;

            this.mnuFileCollectorStatusToolStripMenuItem.Visible = false;
            this.mnuFileCollectorStartToolStripMenuItem.Visible = false;
            this.mnuFileCollectorStopToolStripMenuItem.Visible = false;
            this.mnuFileCollectorLogsToolStripMenuItem.Visible = false;
            this.mnuFileCollectorToolStripSeparator.Visible = false;

            // set startup values
            this.StatusPath = string.Empty;
            this.mnuValidateToolStripMenuItem.Checked = false;

            // manage the numeric fields
            this.numericUpDownArchivingdays.Minimum = MIN_ARCHIVE_DAYS;
            this.numericUpDownArchivingdays.Maximum = MAX_ARCHIVE_DAYS;
            this.numericUpDownArchivingdays.Value = DEFAULT_ARCHIVE_DAYS;
            this.numericUpDownArchivingdays.Increment = 1;

            this.numericUpDownDelaySeconds.Value = DEFAULT_PROCESSDELAY_SECONDS;
            this.numericUpDownDelaySeconds.Minimum = MIN_PROCESSDELAY_SECONDS;
            this.numericUpDownDelaySeconds.Maximum = MAX_PROCESSDELAY_SECONDS;
            this.numericUpDownDelaySeconds.Increment = 10;

            this.numericUpDownFtpIntervalMinutes.Value = DEFAULT_FTPINTERVAL_MINUTES;
            this.numericUpDownFtpIntervalMinutes.Minimum = MIN_FTPINTERVAL_MINUTES;
            this.numericUpDownFtpIntervalMinutes.Maximum = MAX_FTPINTERVAL_MINUTES;
            this.numericUpDownFtpIntervalMinutes.Increment = 2;

            this.numericUpDownQuarantineTimeHours.Value = DEFAULT_QUARANTINETIME_HOURS;
            this.numericUpDownQuarantineTimeHours.Minimum = MIN_QUARANTINE_HOURS;
            this.numericUpDownQuarantineTimeHours.Maximum = MAX_QUARANTINE_HOURS;
            this.numericUpDownQuarantineTimeHours.Increment = 1;

            this.numericUpDownQuarantineTimeMinutes.Value = DEFAULT_QUARANTINETIME_MINUTES;
            this.numericUpDownQuarantineTimeMinutes.Minimum = MIN_QUARANTINE_MINUTES;
            this.numericUpDownQuarantineTimeMinutes.Maximum = MAX_QUARANTINE_MINUTES;
            this.numericUpDownQuarantineTimeMinutes.Increment = 1;

            this.numericUpDownExportSendMode.Value = DEFAULT_SENDMODE;
            this.numericUpDownExportSendMode.Minimum = MIN_SENDMODE;
            this.numericUpDownExportSendMode.Maximum = MAX_SENDMODE;
            this.numericUpDownExportSendMode.Increment = 1;

            this.numericUpDownFileCollectorSendMode.Value = DEFAULT_SENDMODE;
            this.numericUpDownFileCollectorSendMode.Minimum = MIN_SENDMODE;
            this.numericUpDownFileCollectorSendMode.Maximum = MAX_SENDMODE;
            this.numericUpDownFileCollectorSendMode.Increment = 1;

            this.numericUpDownExportFtpPort.Value = DEFAULT_FTP_PORT;
            this.numericUpDownExportFtpPort.Minimum = MIN_FTP_PORT;
            this.numericUpDownExportFtpPort.Maximum = MAX_FTP_PORT;
            this.numericUpDownExportFtpPort.Increment = 1;

            this.numericUpDownImportFtpPort.Value = DEFAULT_FTP_PORT;
            this.numericUpDownImportFtpPort.Minimum = MIN_FTP_PORT;
            this.numericUpDownImportFtpPort.Maximum = MAX_FTP_PORT;
            this.numericUpDownImportFtpPort.Increment = 1;

        }

        
        

        #endregion Buttons and tabpages

        #region Service menu
        private bool IsItemClicked { get; set; }

        private void serviceToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.IsItemClicked = false;
            this.InitServiceControllers(true, "dropopening", false);
        }

        private void serviceToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem tsmi = e.ClickedItem as ToolStripMenuItem;
            if (tsmi != null)
            {

                if (tsmi.Name.Contains("Start") || tsmi.Name.Contains("Stop"))
                {
                    this.IsItemClicked = true;
                    this.InitServiceControllers(true, "start_stop_click", true);
                }
                else if (tsmi.Name.Contains("Logs"))
                {
                    this.IsItemClicked = true;
                }
                else
                {
                    this.IsItemClicked = false;
                }
            }
        }

        private void serviceToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            if (this.IsItemClicked)
            {
                this.InitServiceControllers(true, "itemclicked_dropclosed", false);
            }
            else
            {
                this.InitServiceControllers(false, "noitemclicked_dropclosed", false);
            }
        }

        private void InitServiceControllers(bool init = true, string name = "", bool usetimer = false)
        {
            if (init)
            {
                if (!this.facade.IsServiceControllersOn)
                {
                    this.facade.initialize_ServiceControllers();
                }
            }
            else
            {
                if (!usetimer)
                {
                    if (this.facade.IsServiceControllersOn)
                    {
                        this.facade.clear_ServiceControllers();
                    }
                }
            }
        }

        private void explorerLogs_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null && !string.IsNullOrEmpty(tsmi.Tag.ToString()))
            {
                this.explorerLogs(GlobalsUtility.GetEnumServiceName(tsmi.Tag.ToString()));
                InitServiceControllers(false, "exlorerclick", false);
            }
        }

        private void explorerLogs(ServiceName name)
        {
            try
            {
                string logFolder = this.facade.Core.GetServiceLogPath(name);
                string logFile = this.facade.Core.GetServiceLogFilePath(name);

                if (!string.IsNullOrEmpty(logFolder) && !string.IsNullOrEmpty(logFile))
                {
                    if (Directory.Exists(logFolder) && File.Exists(logFile))
                    {
                        //sample: explorer/select,c:\windows\notepad.exe
                        Process.Start("explorer.exe", "/select," + logFile);
                    }
                    else
                    {
                        Process.Start("explorer.exe", "/select," + logFolder);
                    }
                }
                else
                {
                    MessageBox.Show(logFolder, Resources.msgfileNotFoundTitle);
                }
            }
            catch (Exception e)
            {
                this.ShowErrorBox(e.ToString(), Resources.ErrorMsgTitle);
            }
        }

        public void MipsServiceController_State_Changed(object sender, EventArgs e)
        {
            MipsServiceController msc = sender as MipsServiceController;
            if (msc != null)
            {
                switch (msc.MipsEnumServiceName)
                {
                    case ServiceName.MIPS:
                        this.mnuMipsStatusToolStripMenuItem.Text = "Invoice Processing Service : " + msc.ServiceStatus;
                        break;
                    case ServiceName.MIPS2:
                        this.mnuMips2StatusToolStripMenuItem.Text = "Invoice Processing Service 2 : " + msc.ServiceStatus;
                        break;
                    case ServiceName.VALVOVIOFTPEXPORT:
                        this.mnuFtpExportStatusToolStripMenuItem.Text = "FTP Export Service : " + msc.ServiceStatus;
                        break;
                    case ServiceName.VALVOVIOFTPIMPORT:
                        this.mnuFtpImportStatusToolStripMenuItem.Text = "FTP Import Service : " + msc.ServiceStatus;
                        break;
                    case ServiceName.VALVOVIOFILECOLLECTOR:
                        this.mnuFileCollectorStatusToolStripMenuItem.Text = "File Collector Service : " + msc.ServiceStatus;
                        break;
                    default:
                        break;
                }
                this.MIPS_Service_Controller_TextChanged(msc, new EventArgs());
            }
        }

        private void serviceStart_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null && !string.IsNullOrEmpty(tsmi.Tag.ToString()))
            {
                if (this.facade.StartService(tsmi.Tag.ToString()))
                {
                    this.Timer();
                }
            }
        }

        private void serviceStop_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null && !string.IsNullOrEmpty(tsmi.Tag.ToString()))
            {
                if (this.facade.StopService(tsmi.Tag.ToString()))
                {
                    this.Timer();
                }
            }
        }

        #region statusbar
        private void Timer()
        {
            // the Tick handler is attached once, in InitializeComponent
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Start();
            this.toaDateTime = DateTime.Now.AddSeconds(20);
        }

        private DateTime toaDateTime;
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (sender == this.timer1)
            {
                this.WaitCounter();
            }
        }

        private void WaitCounter()
        {
            if (this.toaDateTime > DateTime.Now)
            {
                this.MIPS_Service_Controller_TextChanged(this.timer1, new EventArgs());
            }
            else
            {
                this.timer1.Stop();
                this.timer1.Enabled = false;
                this.Text = this.FormTitleText_NameAndVersion;

                this.InitServiceControllers(false, "waitcounter", false);
            }
        }

        private void MIPS_Service_Controller_TextChanged(object sender, EventArgs e)
        {
            MipsServiceController msc = sender as MipsServiceController;
            if (msc != null)
            {
                this.Text = this.FormTitleText_NameAndVersion + " : [" + msc.MipsFormattedName + " : " + msc.ServiceStatus + "]";
            }
        }
        #endregion statusbar

        #endregion Service menu
        
        #region dialogs and folders
        private void selectDirectory(System.Windows.Forms.TextBox tb)
        {
            string tbText = tb.Text;
            try
            {
                using (System.Windows.Forms.FolderBrowserDialog folderdlg = new System.Windows.Forms.FolderBrowserDialog())
                {
                    folderdlg.ShowNewFolderButton = true;
                    if (folderdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        tbText = folderdlg.SelectedPath;
                    }
                }
            }
            catch (Exception e)
            {
                this.ShowErrorBox(e.ToString(), Resources.ErrorMsgTitle);
            }
            finally
            {
                tb.Text = tbText;
            }
        }

        private void btnXmlDirectory_Click(object sender, System.EventArgs e)
        {
            this.txtXmlDirectory.Focus();
            this.selectDirectory(this.txtXmlDirectory);
            this.txtXmlDirectory.Focus();
        }

        private void btnPdfDirectory_Click(object sender, System.EventArgs e)
        {
            this.txtPdfDirectory.Focus();
            this.selectDirectory(this.txtPdfDirectory);
            this.txtPdfDirectory.Focus();
        }

        private void btnExportDirectory_Click(object sender, System.EventArgs e)
        {
            this.txtExportDirectory.Focus();
            this.selectDirectory(this.txtExportDirectory);
            this.txtExportDirectory.Focus();
        }

        private void btnImportDirectory_Click(object sender, System.EventArgs e)
        {
            this.txtImportDirectory.Focus();
            this.selectDirectory(this.txtImportDirectory);
            this.txtImportDirectory.Focus();
        }

        private void btnFileDirectory_Click(object sender, System.EventArgs e)
        {
            this.txtFileCollectorDirectory.Focus();
            this.selectDirectory(this.txtFileCollectorDirectory);
            this.txtFileCollectorDirectory.Focus();
        }

        private void btnFileAttachmentsDirectory_Click(object sender, System.EventArgs e)
        {
            this.txtFileCollectorAttachmentsdirectory.Focus();
            this.selectDirectory(this.txtFileCollectorAttachmentsdirectory);
            this.txtFileCollectorAttachmentsdirectory.Focus();
        }

        private void btnFileLogDirectory_Click(object sender, System.EventArgs e)
        {
            this.txtFileCollectorLogdirectory.Focus();
            this.selectDirectory(this.txtFileCollectorLogdirectory);
            this.txtFileCollectorLogdirectory.Focus();
        }

        private void btnAddEmail_Click(object sender, System.EventArgs e)
        {
            this.lstEmailReceivers.Items.Add(this.txtEmailNewAddress.Text);
        }

        private void btnRemoveEmail_Click(object sender, System.EventArgs e)
        {
            this.lstEmailReceivers.Items.Remove(this.lstEmailReceivers.SelectedItem);
        }

        private void btnEmailClear_Click(object sender, EventArgs e)
        {
            this.txtEmailNewAddress.Text = "";
        }

        #endregion Dialogs and folders

        public bool ValidateFields { get; set; }

        private void mnuValidateToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.mnuValidateToolStripMenuItem.Checked)
            {
                this.ValidateFields = true;
            }
            else
            {
                this.ValidateFields = false;
                this.normalizeColors(this.groupBoxXml);
                this.normalizeColors(this.groupBoxPdf);
                this.normalizeColors(this.groupBoxFtpExport);
                this.normalizeColors(this.groupBoxFtpImport);
                this.normalizeColors(this.groupBoxFileCollector);
                this.normalizeColors(this.groupBoxSettingsValues);
            }
        }

        private void textbox_Validated(object sender, EventArgs e)
        {
            if (this.ValidateFields)
            {
                System.Windows.Forms.TextBox f = sender as System.Windows.Forms.TextBox;

                if (f != null)
                {
                    f.BackColor = appconfig.ValidatorBackColor;
                    f.ForeColor = appconfig.ValidatorForeColor;
                }
            }
        }

        private void directory_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;

                if (!Directory.Exists(tb.Text) && this.ValidateFields)
                {
                    e.Cancel = true;
                    MessageBox.Show(Resources.ValidateMsgDirsUncs, Resources.ValidateMsgDropdirsTitle);
                }
            }
            catch (FormatException)
            {
                if (this.ValidateFields)
                {
                    e.Cancel = true;
                    MessageBox.Show(Resources.ValidateMsgDirectory);
                }
            }
        }

        private void targetfolder_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;

                if (tb != null)
                {
                    if (!Path.IsPathRooted(tb.Text))
                    {
                        string targetfolder = Path.Combine(appconfig.DownloadFolder, this.txtFileCollectorTargetFolder.Text);

                        if (!Directory.Exists(targetfolder) && this.ValidateFields)
                        {
                            e.Cancel = true;
                            MessageBox.Show(Resources.ValidateMsgDirsUncs, Resources.ValidateMsgDropdirsTitle);
                        }
                    }
                }
            }
            catch (FormatException)
            {
                if (this.ValidateFields)
                {
                    e.Cancel = true;
                    MessageBox.Show(Resources.ValidateMsgDirectory);
                }
            }
        }

        private void dropdirectory_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;

                if (tb != null)
                {
                    if (!Path.IsPathRooted(tb.Text))
                    {
                        string dropfolder = Path.Combine(tb == this.txtExportAttachmentsDirectory ? this.txtExportDirectory.Text : this.txtImportDirectory.Text, tb.Text);

                        if (!Directory.Exists(dropfolder) && this.ValidateFields)
                        {
                            e.Cancel = true;
                            MessageBox.Show(Resources.ValidateMsgDirsUncs, Resources.ValidateMsgDropdirsTitle);
                        }
                    }
                }
            }
            catch (FormatException)
            {
                if (this.ValidateFields)
                {
                    e.Cancel = true;
                    MessageBox.Show(Resources.ValidateMsgDirectory);
                }
            }
        }

        private void url_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                try
                {
                    if (!ValidationUtility.IsValidUrl(tb.Text) && this.ValidateFields)
                    {
                        e.Cancel = true;
                        MessageBox.Show(Resources.ValidateMsgUrlExample, Resources.ErrorMsgUrlTitle);
                    }
                }
                catch (UriFormatException)
                {
                    if (this.ValidateFields)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void guid_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBox txtBox = sender as TextBox;
                if (!ValidationUtility.isValidGuid(txtBox.Text) && this.ValidateFields)
                {
                    e.Cancel = true;
                    MessageBox.Show(Resources.ValidateMsgGuid, Resources.ErrorMsgGuidTitle);
                }
            }
            catch (FormatException)
            {
                if (this.ValidateFields)
                {
                    e.Cancel = true;
                    MessageBox.Show(Resources.ValidateMsgGuid, Resources.ErrorMsgGuidTitle);
                }
            }
        }

        private void email_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                try
                {
                    if (tb.Text.Length > 0 && !ValidationUtility.IsValidEmail(tb.Text) && this.ValidateFields)
                    {
                        e.Cancel = true;
                        MessageBox.Show(Resources.msgNotValidEmail);
                    }
                    foreach (var email in lstEmailReceivers.Items)
                    {
                        if (!ValidationUtility.IsValidEmail((string)email) && this.ValidateFields)
                        {
                            e.Cancel = true;
                            MessageBox.Show(Resources.msgNotValidEmail);
                        }
                    }
                }
                catch (Exception)
                {
                    if (this.ValidateFields)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void xmlConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (XmlConverter.XmlConverterForm converterForm = new XmlConverter.XmlConverterForm())
                {
                    converterForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                this.ShowErrorBox(exc.ToString(), Resources.ErrorMsgTitle);
            }
        }

        private void searchLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (SearchLogs.SearchLogfileForm searchForm = new SearchLogs.SearchLogfileForm(this.appconfig.SearchAllowFiles))
                {
                    searchForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                this.ShowErrorBox(exc.ToString(), Resources.ErrorMsgTitle);
            }
        }

        #region Searching

        private void toolStripLabelSearch_Click(object sender, EventArgs e)
        {
            this.Search();
        }

        private void Search()
        {
            try
            {
                IList bindings;

                FinvoiceXmlTransfer fx; ScannedPdfTransfer sct;
                FtpExportTransfer fet; FtpImportTransfer fit;
                FileCollectorTransfer fct;

                int found;
                int titlecount, dircount, filteredcount, urlcount, desccount;
                int titlecount2, dircount2, filteredcount2, urlcount2, desccount2;
                int titlecount3, dircount3, attachdircount3, extensioncount3, desccount3;
                int titlecount4, dircount4, ftpdircount4, ftp_usercount4, desccount4;
                int titlecount5, dircount5, targetfoldercount5, filteredcount5, desccount5;

                string search = this.toolStripComboBoxSearch.Text.ToUpper();

                if (!string.IsNullOrEmpty(search))
                {
                    if (this.transferbindingNavigator.BindingSource != null)
                    {
                        bindings = this.transferbindingNavigator.BindingSource.List;

                        foreach (var b in bindings)
                        {
                            fx = b as FinvoiceXmlTransfer; sct = b as ScannedPdfTransfer;
                            fet = b as FtpExportTransfer; fit = b as FtpImportTransfer;
                            fct = b as FileCollectorTransfer;

                            if (fx != null)
                            {
                                found = 0;
                                titlecount = fx.Title.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (titlecount > 0) { found += titlecount; }
                                dircount = fx.Directory.ToUpper().Split('\\').Where(word => word.Contains(search)).Count();
                                if (dircount > 0) { found += dircount; }
                                filteredcount = fx.FinvoiceIdentifier.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (filteredcount > 0) { found += filteredcount; }
                                urlcount = fx.ServerUrl.ToUpper().Split('/').Where(word => word.Contains(search)).Count();
                                if (urlcount > 0) { found += urlcount; }
                                desccount = fx.Description.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (desccount > 0) { found += desccount; }
                                if (found > 0)
                                {
                                    var index = bindings.IndexOf(fx);
                                    this.toolStripComboBoxSearch.Items.Add(new SearchItem(index, index + 1, fx.Title));
                                }
                            }
                            else if (sct != null)
                            {
                                found = 0;
                                titlecount2 = sct.Title.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (titlecount2 > 0) { found += titlecount2; }
                                dircount2 = sct.Directory.ToUpper().Split('\\').Where(word => word.Contains(search)).Count();
                                if (dircount2 > 0) { found += dircount2; }
                                filteredcount2 = sct.TransferKey.ToString().ToUpper().Split('-').Where(word => word.Contains(search)).Count();
                                if (filteredcount2 > 0) { found += filteredcount2; }
                                urlcount2 = sct.ServerUrl.ToUpper().Split('/').Where(word => word.Contains(search)).Count();
                                if (urlcount2 > 0) { found += urlcount2; }
                                desccount2 = sct.Description.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (desccount2 > 0) { found += desccount2; }
                                if (found > 0)
                                {
                                    var index = bindings.IndexOf(sct);
                                    this.toolStripComboBoxSearch.Items.Add(new SearchItem(index, index + 1, sct.Title));
                                }
                            }
                            else if (fet != null)
                            {
                                found = 0;
                                titlecount3 = fet.Title.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (titlecount3 > 0) { found += titlecount3; }
                                dircount3 = fet.Directory.ToUpper().Split('\\').Where(word => word.Contains(search)).Count();
                                if (dircount3 > 0) { found += dircount3; }
                                attachdircount3 = fet.AttachmentsDirectory.ToUpper().Split('\\').Where(word => word.Contains(search)).Count();
                                if (attachdircount3 > 0) { found += attachdircount3; }
                                extensioncount3 = fet.FileExtension.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (extensioncount3 > 0) { found += extensioncount3; }
                                desccount3 = fet.Description.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (desccount3 > 0) { found += desccount3; }
                                if (found > 0)
                                {
                                    var index = bindings.IndexOf(fet);
                                    this.toolStripComboBoxSearch.Items.Add(new SearchItem(index, index + 1, fet.Title));
                                }
                            }
                            else if (fit != null)
                            {
                                found = 0;
                                titlecount4 = fit.Title.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (titlecount4 > 0) { found += titlecount4; }
                                dircount4 = fit.Directory.ToUpper().Split('\\').Where(word => word.Contains(search)).Count();
                                if (dircount4 > 0) { found += dircount4; }
                                ftpdircount4 = fit.FromFtpFolder.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (ftpdircount4 > 0) { found += ftpdircount4; }
                                ftp_usercount4 = fit.FtpUser.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (ftp_usercount4 > 0) { found += ftp_usercount4; }
                                desccount4 = fit.Description.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (desccount4 > 0) { found += desccount4; }
                                if (found > 0)
                                {
                                    var index = bindings.IndexOf(fit);
                                    this.toolStripComboBoxSearch.Items.Add(new SearchItem(index, index + 1, fit.Title));
                                }
                            }
                            else if (fct != null)
                            {
                                found = 0;
                                titlecount5 = fct.Title.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (titlecount5 > 0) { found += titlecount5; }
                                dircount5 = fct.Directory.ToUpper().Split('\\').Where(word => word.Contains(search)).Count();
                                if (dircount5 > 0) { found += dircount5; }
                                targetfoldercount5 = fct.TargetFolder.ToUpper().Split('\\').Where(word => word.Contains(search)).Count();
                                if (targetfoldercount5 > 0) { found += targetfoldercount5; }
                                filteredcount5 = fct.FileExtension.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (filteredcount5 > 0) { found += filteredcount5; }
                                desccount5 = fct.Description.ToUpper().Split(' ').Where(word => word.Contains(search)).Count();
                                if (desccount5 > 0) { found += desccount5; }
                                if (found > 0)
                                {
                                    var index = bindings.IndexOf(fct);
                                    this.toolStripComboBoxSearch.Items.Add(new SearchItem(index, index + 1, fct.Title));
                                }
                            }
                            fx = null; sct = null; fet = null; fit = null; fct = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion Searching

        #region ToolStripComboBox
        private void toolStripComboBoxSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.toolStripComboBoxSearch.Items.Count > 0)
                {
                    SearchItem sitem = this.toolStripComboBoxSearch.SelectedItem as SearchItem;

                    if (sitem != null)
                    {
                        this.transferbindingNavigator.BindingSource.Position = sitem.ItemIndex;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void toolStripLabelClear_Click(object sender, EventArgs e)
        {
            if (this.toolStripComboBoxSearch.Items.Count >= 0)
            {
                toolStripComboBoxSearch.SelectedText = string.Empty;
                toolStripComboBoxSearch.Items.Clear();
            }
        }
        #endregion ToolStripComboBox

        private void chbValidationDoConnectionTest_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
