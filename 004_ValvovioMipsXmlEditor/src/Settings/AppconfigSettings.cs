/*
 * Loads editor, validator, update and default settings from the application's appSettings in one
 * pass in the constructor, then makes sure the download folder exists. Each value is read by key
 * with AppSettingsReader, which converts the text to the requested type, and is stored in a
 * property. Any failure along the way becomes a single AppConfigException with a fixed message,
 * for example a missing key, a value that is not a valid bool, or a folder that cannot be created.
 * After construction, callers can change only the five validator flags.
 */
using System;
using System.Configuration;
using System.IO;

namespace Valvovio.Mips.Xml.Editor.Settings
{
    /// <summary>
    /// AppconfigSettings loading class
    /// </summary>
    public class AppconfigSettings
    {

        /// <summary>
        /// These are key names looked up in appSettings, so renaming one here requires the same
        /// change in the configuration file.
        /// </summary>
        private static string EDITOR_CULTURE = "editor_Culture";
        private static string EDITOR_UICULTURE = "editor_UICulture";
        private static string EDITOR_UICULTURE_ENABLED = "editor_UICulture_enabled";
        private static string VALIDATOR_BACKCOLOR = "validator_backColor";
        private static string VALIDATOR_FORECOLOR = "validator_foreColor";
        private static string EDITOR_TESTING = "editor_testing";
        private static string SEARCH_ALLOWFILES = "search_allowfiles";

        private static string VALIDATOR_ISATTACHMENTFOLDERREQUIRED = "validator_IsAttachmentFolderRequired";
        private static string VALIDATOR_ISDIRECTORYREQUIRED = "validator_IsDirectoryRequired";
        private static string VALIDATOR_ISVALIDATION = "validator_IsValidation";
        private static string VALIDATOR_ISTESTMODE = "validator_IsTestMode";
        private static string VALIDATOR_DOCONNECTIONTEST = "validator_DoConnectionTest";
        private static string EDITOR_DEFAULTS = "editor_defaults";
        private static string EDITOR_DEFAULT_URL = "editor_default_url";
        private static string EDITOR_DEFAULT_SCANNED_TITLE = "editor_default_scanned_title";
        private static string EDITOR_DEFAULT_FINVOICE_TITLE = "editor_default_finvoice_title";
        private System.Drawing.Color _validatorBackColor = System.Drawing.Color.Green;
        private System.Drawing.Color _validatorForeColor = System.Drawing.Color.White;


        /// <summary>
        /// Loads the settings from the application configuration
        /// and creates the download folder.
        /// </summary>
        /// <exception cref="Valvovio.Mips.Xml.Editor.Settings.AppConfigException">
        /// A setting is missing or invalid.
        /// </exception>
        /// <example>
        ///     <code>            
        ///      // Create the settings
        ///      settings = new Valvovio.Mips.Xml.Editor.Settings.AppconfigSettings();
        ///     </code>
        ///     <seealso cref="Valvovio.Mips.Xml.Editor.Settings.AppconfigSettings"/>
        /// </example>
        /// <seealso cref="Valvovio.Mips.Xml.Editor.Settings.AppconfigSettings"/>
        public AppconfigSettings()
        {
            try
            {
                // GetValue throws when a key is absent or its text cannot be converted, such as
                // "yes" for a bool, so each cast below matches the type requested from it.
                AppSettingsReader reader = new AppSettingsReader();

                this.getCulture = (string)reader.GetValue(EDITOR_CULTURE, typeof(string));
                this.getUICulture = (string)reader.GetValue(EDITOR_UICULTURE, typeof(string));
                this.CultureEnabled = (bool)reader.GetValue(EDITOR_UICULTURE_ENABLED, typeof(bool));

                // Color.FromName does not throw on an unknown name; it returns a color whose ARGB
                // components are all zero, so a misspelt color name still loads.
                this.ValidatorBackColor = System.Drawing.Color.FromName((string)reader.GetValue(VALIDATOR_BACKCOLOR, typeof(string)));
                this.ValidatorForeColor = System.Drawing.Color.FromName((string)reader.GetValue(VALIDATOR_FORECOLOR, typeof(string)));

                this.EditorTesting = (bool)reader.GetValue(EDITOR_TESTING, typeof(bool));
                this.SearchAllowFiles = (string)reader.GetValue(SEARCH_ALLOWFILES, typeof(string));

                this.EditorDefaults = (bool)reader.GetValue(EDITOR_DEFAULTS, typeof(bool));
                this.EditorDefaultUrl = (string)reader.GetValue(EDITOR_DEFAULT_URL, typeof(string));
                this.EditorDefaultScannedTitle = (string)reader.GetValue(EDITOR_DEFAULT_SCANNED_TITLE, typeof(string));
                this.EditorDefaultFinvoiceTitle = (string)reader.GetValue(EDITOR_DEFAULT_FINVOICE_TITLE, typeof(string));
                
                // These keys are constants declared below the constructor; for constants,
                // declaration order does not matter.
                this.UpdateEnabled = (bool)reader.GetValue(UPDATE_UPDATE_ENABLED, typeof(bool));
                this.UpdateServerDownloadUrl = (string)reader.GetValue(UPDATE_SERVER_DOWNLOAD_URL, typeof(string));
                this.UpdateServerFilename = (string)reader.GetValue(UPDATE_SERVER_FILENAME, typeof(string));
                this.DownloadFolder = (string)reader.GetValue(DOWNLOAD_FOLDER, typeof(string));

                this.IsAttachmentFolderRequired = (bool)reader.GetValue(VALIDATOR_ISATTACHMENTFOLDERREQUIRED, typeof(bool));
                this.IsDirectoryRequired = (bool)reader.GetValue(VALIDATOR_ISDIRECTORYREQUIRED, typeof(bool));
                this.IsValidation = (bool)reader.GetValue(VALIDATOR_ISVALIDATION, typeof(bool));
                this.IsTestMode = (bool)reader.GetValue(VALIDATOR_ISTESTMODE, typeof(bool));
                this.DoConnectionTest = (bool)reader.GetValue(VALIDATOR_DOCONNECTIONTEST, typeof(bool));

                // Check if exist.
                Directory.CreateDirectory(this.DownloadFolder);
            }
            catch (Exception)
			{
                // The original exception is not attached as the inner exception, so every failure
                // carries the same message.
                throw new AppConfigException("AppconfigSettings appconfig error");
            }
        }

        private const string UPDATE_UPDATE_ENABLED = "server_updateEnabled";
        private const string UPDATE_SERVER_DOWNLOAD_URL = "server_manifestDownloadUrl";
        private const string UPDATE_SERVER_FILENAME = "server_manifestFilename";
        private const string DOWNLOAD_FOLDER = "download_folder";

        /// <summary>
        /// Unlike the other settings, the validator flags have public setters, so callers may
        /// override the loaded values.
        /// </summary>
        public bool IsAttachmentFolderRequired
    	{ get; set; }

        public bool IsDirectoryRequired
	    { get; set; }

        public bool IsValidation
	    { get; set; }

        public bool IsTestMode
	    { get; set; }

        public bool DoConnectionTest
	    { get; set; }


        // Editor settings
        public string getCulture
    	{ get; private set; }

        public string getUICulture
	    { get; private set; }

        public bool CultureEnabled { get; private set; }

        public bool EditorTesting { get; private set; }

        /// <summary>
        /// This is kept as the raw configuration string and is not parsed here.
        /// </summary>
        public string SearchAllowFiles { get; private set; }

        public System.Drawing.Color ValidatorBackColor
        { get { return this._validatorBackColor; } private set { this._validatorBackColor = value; } }

        public System.Drawing.Color ValidatorForeColor
        { get { return this._validatorForeColor; } private set { this._validatorForeColor = value; } }

        // Update settings
        public bool UpdateEnabled { get; private set; }

        public string UpdateServerDownloadUrl { get; private set; }

        public string UpdateServerFilename { get; private set; }

        /// <summary>
        /// The folder exists on disk once the constructor has returned.
        /// </summary>
        public string DownloadFolder { get; private set; }

        // Defaults
        public bool EditorDefaults { get; private set; }

        public string EditorDefaultUrl { get; private set; }
    
        public string EditorDefaultScannedTitle { get; private set; }

        public string EditorDefaultFinvoiceTitle { get; private set; }
    }
}
