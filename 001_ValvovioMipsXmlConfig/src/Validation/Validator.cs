/*
 * Checks a loaded MipsXml configuration and records its findings as text lines in a log list. All
 * work runs from the constructor. It stores the configuration and the settings to apply, and then
 * runValidation logs those settings. Next it checks the e-mail settings, then the file-collector,
 * Finvoice, scanned-PDF, FTP export and FTP import lists, in that order. Each transfer check logs
 * what failed and scores its required folders and addresses. When IsValidation is set, failing
 * items have Enabled cleared in place on the configuration objects; otherwise only the log is
 * written. An exception that reaches the constructor ends the run and is added to the log.
 */
using System;
using System.Security.Permissions;
using System.Collections.Generic;
using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Mips.Xml.Config.Transfers;

namespace Valvovio.Mips.Xml.Config.Validation
{
    [PermissionSet(SecurityAction.LinkDemand,Name="FullTrust")]
    public sealed class Validator : IDisposable
    {
        Dictionary<string, string> transfersDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Ordered text log of one run: the start line, the settings, and the per-transfer findings
        /// separated by divider lines. It ends with the stop line, or with an exception text if a
        /// check threw.
        /// </summary>
        private List<string> changesLog=new List<string>();

        /// <summary>
        /// Returns the live list, not a copy, so a caller that adds or removes entries changes the
        /// validator's log. The list is complete once the constructor has returned.
        /// </summary>
        public List<string> getChangesLog
        {
            get { return changesLog; }
        }

        /// <summary>
        /// Configuration under check. Its e-mail and transfer objects are changed in place when
        /// IsValidation is set.
        /// </summary>
        private MipsXml xmlFile;
        /// <summary>
        /// Chooses the mode (IsValidation) and which optional checks run (DoConnectionTest,
        /// IsDirectoryRequired, IsAttachmentFolderRequired). It comes from the configuration or
        /// from the second constructor.
        /// </summary>
        private ValidatorSettings validatorSettings;

        #region Settings and constants

        /// <summary>
        /// Log prefixes: SENTENCESTART marks a value found empty, and SENTENCESTART_NOTVALID marks
        /// a value rejected by an address check.
        /// </summary>
        string SENTENCESTART = "Changed to empty";
        string SENTENCESTART_NOTVALID = "Value is not valid";

        /// <summary>
        /// The first log line names the mode: STARTLOG in validation mode, STARTEDITORLOG when the
        /// run only reports.
        /// </summary>
        string STARTLOG = "Service validation Start";
        string STARTEDITORLOG = "Service validation Start : Mips Editor testing";

        string STOPLOG = "Service validation Stop";
        /// <summary>
        /// Added after the settings block and after each transfer entry, so the log reads as
        /// separate sections.
        /// </summary>
        string SETTINGDIVIDER = "---------------------------------------------";
        #endregion

        /// <summary>
        /// Empty constructor disabled (not used)
        /// </summary>
        Validator()
        {
        }

        /// <summary>
        /// MipsXml object constructor
        /// </summary>
        /// <param name="xmlFile">MipsXml object</param>
        public Validator(MipsXml xmlFile)
        {
            // Exceptions are caught and logged rather than thrown, so a caller learns of a failure
            // only by reading getChangesLog.
            try
            {
                this.xmlFile = xmlFile;
                // A null xmlFile throws here, leaving a log that holds only the exception text.
                this.validatorSettings = xmlFile.ValidatorSettings;
                // The whole check runs synchronously inside the constructor; no further call is
                // needed before reading the log.
                runValidation();
            }
            catch (Exception ex)
            {
                changesLog.Add(ex.ToString());
            }
        }

        /// <summary>
        /// MipsXml object, ValidatorSettings define test overruling the MipsXml.ValidatorSettings
        /// </summary>
        /// <param name="xmlFile">mipsXml object defines the folders and app-settings</param>
        /// <param name="obj">ValidatorSettings overrruling </param>
        public Validator(MipsXml xmlFile,ValidatorSettings obj)
        {
            // Same flow as the first constructor, but every check reads obj instead of
            // xmlFile.ValidatorSettings. A null obj throws at the first IsValidation read, and
            // that exception is caught and logged.
            try
            {
                this.xmlFile = xmlFile;
                this.validatorSettings = obj;
                runValidation();
            }
            catch (Exception ex)
            {
                changesLog.Add(ex.ToString());
            }
        }

        /// <summary>
        /// Core test 
        /// Run a full check of the settings
        /// Settings are corrected if testsettings is without Test
        /// </summary>
        private void runValidation()
        {
            // The mode decides the opening line; the same flag later decides whether failures only
            // get logged or also disable items.
            if(validatorSettings.IsValidation)
            {
                changesLog.Add(STARTLOG);
            }
            else
            {
                changesLog.Add(STARTEDITORLOG);
            }
            

            // Echoes the settings so the log shows which switches governed this run.
            changesLog.Add(string.Format("IsValidation={0}", validatorSettings.IsValidation.ToString()));
            changesLog.Add(string.Format("IsDirectoryRequired={0}", validatorSettings.IsDirectoryRequired.ToString()));
            changesLog.Add(string.Format("IsAttachmentFolderRequired={0}", validatorSettings.IsAttachmentFolderRequired.ToString()));
            changesLog.Add(string.Format("IsTestMode={0}", validatorSettings.IsTest.ToString()));
            changesLog.Add(string.Format("DoConnectionTest={0}", validatorSettings.DoConnectionTest.ToString()));

            // E-mail checks are skipped when there are no e-mail settings. The transfer lists
            // below are read without a null test, so a null list throws, the constructor logs it,
            // and later lists and STOPLOG are not reached.
            if (xmlFile.EmailSettings != null)
            {
                EmailSettingsTesting(xmlFile.EmailSettings);
            }

            changesLog.Add(SETTINGDIVIDER);

            #region Transfers validation

            // Each list is checked only when it has entries. The fixed order of these calls sets
            // the order of the sections in the log.
            if (xmlFile.FileCollectors.Count > 0)
            {
                FileCollectorTransferTesting();
            }

            if (xmlFile.Finvoices.Count > 0)
            {
                FinvoiceXmlTransferTesting();
            }

            if (xmlFile.Scanned.Count > 0)
            {
                ScannedPdfTransferTesting();
            }

            if (xmlFile.Exports.Count > 0)
            {
                FtpExportTransferTesting();
            }

            if (xmlFile.Imports.Count > 0)
            {
                FtpImportTransferTesting();
            }

            #endregion

            // Reached only when no transfer check threw. A log without this line shows that the
            // run was cut short.
            changesLog.Add(STOPLOG);
        }

        /// <summary>
        /// Testing of mail settings
        /// </summary>
        /// <param name="email"></param>
        private void EmailSettingsTesting(EmailSettings email)
        {
            try
            {
                // The type name serves as the label in every e-mail log line.
                string obj = email.GetType().Name;

                // Disabled e-mail settings are not checked and add no lines here at all.
                if (email.Enabled)
                {
                    // A bad sender disables mail only in validation mode. The receiver and
                    // connection checks still run and log afterwards.
                    if (!ValidationUtility.IsValidEmail(email.Sender))
                    {
                        changesLog.Add(string.Format("{0} '{2}' = {1}", SENTENCESTART_NOTVALID, email.Sender, "Sender"));
                        changesLog.Add(string.Format("'{0}', forced off", obj));

                        // email is the same object as xmlFile.EmailSettings, since runValidation
                        // passes that in, so clearing the flag through either name changes the
                        // same setting.
                        if (validatorSettings.IsValidation)
                        {
                            xmlFile.EmailSettings.Enabled = false;
                        }
                    }

                    // Collects the receivers that pass IsValidEmail, keeping their original order.
                    // Each rejected receiver gets its own log line.
                    List<string> validReceivers = new List<string>();
                    
                    foreach (string str in email.Receivers)
                    {
                        if (ValidationUtility.IsValidEmail(str))
                        {
                            validReceivers.Add(str);
                        }
                        else
                        {
                            changesLog.Add(string.Format("{0} '{2}' = {1}", SENTENCESTART_NOTVALID, str, "Receiver"));
                        }

                    }                   
                 

                    // Example: with three receivers of which one passes, the count is 1, so the
                    // else branch keeps mail enabled. With none passing, mail is reported forced
                    // off and disabled in validation mode.
                    if (validReceivers.Count < 1)
                    {
                        if (validatorSettings.IsValidation)
                        {
                            xmlFile.EmailSettings.Enabled = false;
                        }
                        changesLog.Add(string.Format("'{0}' '{2}' = {1}, forced off", obj, validReceivers.Count.ToString(),"Receivers"));
                    }
                    else
                    {
                        if (validatorSettings.IsValidation)
                        {                           
                            // Clearing and re-adding replaces the stored list with the filtered
                            // one, so invalid addresses drop out of the configuration. In editor
                            // mode the list stays unchanged.
                            xmlFile.EmailSettings.Receivers.Clear();
                            foreach (string r in validReceivers)
                            {
                                xmlFile.EmailSettings.Receivers.Add(r);
                            }
                        }                        
                    }
                    // The connection test is not gated on Enabled, so it still runs after an
                    // earlier step disabled mail in validation mode.
                    if (validatorSettings.DoConnectionTest)
                    {
                        if (string.IsNullOrEmpty(email.SmtpServer))
                        {
                            // The logged value is null or empty here, so the entry ends right
                            // after the equals sign.
                            changesLog.Add(string.Format("{0} 'EmailServer' = {1}", SENTENCESTART, email.SmtpServer));
                            if (validatorSettings.IsValidation)
                            {
                                email.Enabled = false;
                            }
                        }
                        else
                        {
                            string connectionMESSAGE = string.Empty;
                            // IsBothSmtpConnected returns its failure text through
                            // connectionMESSAGE, which is logged after the forced-off line.
                            if (!ConnectionUtility.IsBothSmtpConnected(email.SmtpServer,out connectionMESSAGE))
                            {
                                if (validatorSettings.IsValidation)
                                {
                                    xmlFile.EmailSettings.Enabled = false;
                                }
                                changesLog.Add(string.Format("'{0}' '{2}' = {1}, forced off", obj, email.SmtpServer, "SMTP Server Can´t be connected "));
                                changesLog.Add(connectionMESSAGE);
                            }
                        }
                    }
                    // Logs the final state. In editor mode this still shows true after failures,
                    // because nothing was changed.
                    changesLog.Add(string.Format("'{0}' enabled={1}", obj, email.Enabled.ToString()));


                }

            }
            catch (Exception ex)
            {
                // Unlike a failed check, an exception disables mail whatever the mode. It is
                // handled here, so the run goes on to the transfers.
                changesLog.Add(ex.ToString());
                xmlFile.EmailSettings.Enabled = false;
            }

        }

        /// <summary>
        /// Check core FileCollector transfer settings 
        /// </summary>
        private void FileCollectorTransferTesting()
        {
            // Null entries skip all checks but still add a divider, because the divider sits
            // outside the null test.
            foreach (FileCollectorTransfer obj in xmlFile.FileCollectors)
            {
                if (obj != null)
                {

                    // IndexOf finds the first matching entry, and adding 1 makes the logged
                    // position 1-based. An instance listed twice reports the earlier position both
                    // times.
                    int indexof = xmlFile.FileCollectors.IndexOf(obj);
                    int count = xmlFile.FileCollectors.Count;

                    changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', enabled={4}", obj.GetType().Name, indexof + 1, count, obj.Title, obj.Enabled.ToString()));
                    #region file collection
                    if (obj.Enabled)
                    {
                        #region files                        
                        // With UseMapping set, all folder checks are skipped and only SendMode is
                        // checked.
                        if (!obj.UseMapping)
                        {
                            // Fails when Directory is null, empty or missing, or when
                            // FileExtension is null or empty.
                            if ((!FileUtility.TestDirectoryExists(obj.Directory) || !FileUtility.NotNullOrEmpty(obj.FileExtension)))
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                                if (validatorSettings.IsValidation)
                                {
                                    obj.Enabled = false;
                                }
                            }

                        }
                        #endregion

                        #region SendMode testing
                        // UNKNOWN counts as an invalid send mode. It is reported with the value,
                        // and the item is disabled only in validation mode.
                        if (obj.SendMode == SendModeType.UNKNOWN)
                        {
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] SendMode error value : '{3}'", obj.GetType().Name, indexof + 1, count, obj.SendMode));
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                            if (validatorSettings.IsValidation)
                            {
                                obj.Enabled = false;
                            }
                        }
                        #endregion
                        #region testing paths
                        // In validation mode, an item disabled above skips scoring. In editor mode
                        // Enabled is still true, so scoring runs and may log the same folder
                        // problem again.
                        if (!obj.UseMapping && obj.Enabled)
                        {
                            // Two points are needed, one per folder: the working Directory and the
                            // LogDirectory, each existing and given as an absolute path. Example:
                            // Directory absolute and present, LogDirectory relative, gives 1 point
                            // and the entry "Points (1/2), forced off".
                            int points = 0;

                            #region Workfolder
                            // TestDirectoryExists already returns false for null or empty text, so
                            // IsPathRooted only sees a non-empty path.
                            if (FileUtility.TestDirectoryExists(obj.Directory) && System.IO.Path.IsPathRooted(obj.Directory))
                            {
                                points++;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Directory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.Directory));
                            }
                            #endregion

                            #region Logfolder
                            if (FileUtility.TestDirectoryExists(obj.LogDirectory) && System.IO.Path.IsPathRooted(obj.LogDirectory))
                            {
                                points++;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] LogDirectory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.LogDirectory));
                            }
                            #endregion

                            #region AttechmentDirectory
                            // The attachment folder is checked only when required, and a failure
                            // is only logged: it adds no point and does not disable the item.
                            if (validatorSettings.IsAttachmentFolderRequired && !(FileUtility.TestDirectoryExists(obj.AttachmentsDirectory) && System.IO.Path.IsPathRooted(obj.AttachmentsDirectory)))
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] AttachmentDirectory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.AttachmentsDirectory));
                            }
                            #endregion

                            // Success keeps the item enabled; a shortfall logs the score, and the
                            // item is disabled only in validation mode.
                            if (points == 2)
                            {
                                obj.Enabled = true;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', Points ({4}/{5}), forced off", obj.GetType().Name, indexof + 1, count, obj.Title, points,2));
                                if (validatorSettings.IsValidation)
                                {
                                    obj.Enabled = false;
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                changesLog.Add(SETTINGDIVIDER);
            }

        }


        /// <summary>
        /// Check core Finvoice transfer settings 
        /// </summary>
        private void FinvoiceXmlTransferTesting()
        {
            // Entries that are null or not FinvoiceXmlTransfer become null through the as cast and
            // are skipped, though each still adds a divider.
            foreach (object o in xmlFile.Finvoices)
            {
                FinvoiceXmlTransfer obj = o as FinvoiceXmlTransfer;

                if (obj != null)
                {
                    int indexof = xmlFile.Finvoices.IndexOf(obj);
                    int count = xmlFile.Finvoices.Count;
                    changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', enabled={4}", obj.GetType().Name, indexof + 1, count, obj.Title, obj.Enabled.ToString()));

                    #region Finvoice
                    if (obj.Enabled)
                    {
                        #region Serverurl empty
                        // An empty URL is reported here and, when DoConnectionTest is on, again by
                        // the connection step, so one empty value yields two forced-off lines.
                        if (string.IsNullOrEmpty(obj.ServerUrl))
                        {
                            changesLog.Add(string.Format("{0} 'ServerlUrl' = {1}", SENTENCESTART, obj.ServerUrl));
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                            if (validatorSettings.IsValidation)
                            {
                                obj.Enabled = false;
                            }
                        }
                        #endregion

                        #region Serverurl test connection
                        // The connection step does not look at Enabled, so it runs even after the
                        // empty-URL step has disabled the item.
                        if (validatorSettings.DoConnectionTest)
                        {
                            if (string.IsNullOrEmpty(obj.ServerUrl))
                            {
                                changesLog.Add(string.Format("Can´t connect 'ServerlUrl' = {0}", obj.ServerUrl));
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                                if (validatorSettings.IsValidation)
                                {
                                    obj.Enabled = false;
                                }
                            }
                            else
                            {
                                string connectionMESSAGE = string.Empty;
                                // IsHttpConnected returns its failure text in connectionMESSAGE.
                                // Calling ToString on a string returns the same text.
                                if (!ConnectionUtility.IsHttpConnected(obj.ServerUrl.ToString(),out connectionMESSAGE))
                                {
                                    if (validatorSettings.IsValidation)
                                    {
                                        obj.Enabled = false;
                                    }
                                    changesLog.Add(string.Format("Can´t connect 'ServerlUrl' = {0}", obj.ServerUrl.ToString()));
                                    changesLog.Add(connectionMESSAGE);
                                    changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                                }
                            }
                        }
                        #endregion

                        // Scoring needs 2 points: the Directory exists, and ServerUrl passes
                        // IsValidUrl. Relative folders are accepted here, unlike for file
                        // collectors. A missing FinvoiceIdentifier is logged but costs no point.
                        if (obj.Enabled)
                        {
                            int points = 0;

                            #region testdirectory
                            if (FileUtility.TestDirectoryExists(obj.Directory))
                            {
                                points++;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Directory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.Directory));
                            }
                            #endregion

                            #region testing serverurl
                            // The null-coalescing operator hands IsValidUrl empty text instead of
                            // null. A rejected URL adds no line of its own, only the forced-off
                            // line below.
                            if (ValidationUtility.IsValidUrl(obj.ServerUrl ?? string.Empty))
                            {
                                points++;
                            }
                            #endregion

                            #region Finvoice finvoiceIdentifier
                            if (string.IsNullOrEmpty(obj.FinvoiceIdentifier))
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] FinvoiceIdentifier doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.FinvoiceIdentifier));
                            }
                            #endregion


                            // Example: the folder exists but the URL is rejected, giving 1 point.
                            // The item is logged as forced off and disabled only in validation
                            // mode.
                            if (points == 2)
                            {
                                obj.Enabled = true;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                                if (validatorSettings.IsValidation)
                                {
                                    obj.Enabled = false;
                                }
                            }
                        }
                    }
                    #endregion
                }
                changesLog.Add(SETTINGDIVIDER);
            }
        }

        /// <summary>
        /// Check core ScannedPdf transfer settings 
        /// </summary>
        private void ScannedPdfTransferTesting()
        {
            // Null or other-typed entries are skipped. Here the divider is written only for
            // entries that were handled.
            foreach (object o in xmlFile.Scanned)
            {
                ScannedPdfTransfer obj = o as ScannedPdfTransfer;

                if (obj != null)
                {
                    int indexof = xmlFile.Scanned.IndexOf(obj);
                    int count = xmlFile.Scanned.Count;


                    changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', enabled={4}", obj.GetType().Name, indexof + 1, count, obj.Title, obj.Enabled.ToString()));
                    if (obj.Enabled)
                    {

                        #region Serverurl empty
                        // Same URL steps as for Finvoice: an empty URL is reported, then the
                        // optional connection test runs. Neither step depends on the current
                        // Enabled value.
                        if (string.IsNullOrEmpty(obj.ServerUrl))
                        {
                            changesLog.Add(string.Format("{0} 'ServerlUrl' = {1}", SENTENCESTART, obj.ServerUrl));
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                            if (validatorSettings.IsValidation)
                            {
                                obj.Enabled = false;
                            }
                        }
                        #endregion

                        #region Serverurl test connection
                        if (validatorSettings.DoConnectionTest)
                        {
                            if (string.IsNullOrEmpty(obj.ServerUrl))
                            {
                                changesLog.Add(string.Format("Can´t connect 'ServerlUrl' = {0}", obj.ServerUrl));
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                                if (validatorSettings.IsValidation)
                                {
                                    obj.Enabled = false;
                                }
                            }
                            else
                            {
                                string connectionMESSAGE = string.Empty;
                                if (!ConnectionUtility.IsHttpConnected(obj.ServerUrl.ToString(), out connectionMESSAGE))
                                {
                                    if (validatorSettings.IsValidation)
                                    {
                                        obj.Enabled = false;
                                    }
                                    changesLog.Add(string.Format("Can´t connect 'ServerlUrl' = {0}", obj.ServerUrl.ToString()));
                                    changesLog.Add(connectionMESSAGE);
                                    changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                                }
                            }
                        }
                        #endregion

                        #region ScannedPdf key
                        // When GuidString reads empty, the key is reset to Guid.Empty and the item
                        // is reported forced off. It is disabled only in validation mode.
                        if (string.IsNullOrEmpty(obj.GuidString))
                        {
                            changesLog.Add(string.Format("{0} 'TransferKey' = {1}",SENTENCESTART, obj.TransferKey.ToString()));
                            obj.TransferKey = Guid.Empty;
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                            if (validatorSettings.IsValidation)
                            {
                                obj.Enabled = false;
                            }
                        }
                        #endregion

                        // Three points are needed: the Directory exists (relative paths accepted),
                        // ServerUrl passes IsValidUrl, and the TransferKey text passes
                        // isValidGuid. Example: folder and URL good but key rejected gives 2/3,
                        // which forces the item off.
                        if (obj.Enabled)
                        {
                            int points = 0;

                            if (FileUtility.TestDirectoryExists(obj.Directory))
                            {
                                points++;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Directory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.Directory));
                            }

                            if (ValidationUtility.IsValidUrl(obj.ServerUrl ?? string.Empty))
                            {
                                points++;
                            }
                            // A rejected key is logged with its text; the other two criteria log
                            // only their own failures.
                            if (ValidationUtility.isValidGuid(obj.TransferKey.ToString()))
                            {
                                points++;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] TransferKey is not valid : '{3}'", obj.GetType().Name, indexof + 1, count, obj.TransferKey.ToString()));
                            }


                            if (points == 3)
                            {
                                obj.Enabled = true;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                                if (validatorSettings.IsValidation)
                                {
                                    obj.Enabled = false;
                                }
                            }
                        }
                    }
                    changesLog.Add(SETTINGDIVIDER);
                }
            }
        }

        /// <summary>
        /// Check FtpExport transfer settings 
        /// </summary>
        private void FtpExportTransferTesting()
        {
            // Null or other-typed entries are skipped without a divider.
            foreach (object o in xmlFile.Exports)
            {
                FtpExportTransfer obj = o as FtpExportTransfer;

                if (obj != null)
                {
                    int indexof = xmlFile.Exports.IndexOf(obj);
                    int count = xmlFile.Exports.Count;

                    changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', enabled={4}", obj.GetType().Name, indexof + 1, count, obj.Title, obj.Enabled.ToString()));
                    if (obj.Enabled)
                    {
                        #region directory
                        // A missing Directory is enforced here only when IsDirectoryRequired is
                        // set. The scoring below checks the Directory again in any case.
                        if (validatorSettings.IsDirectoryRequired && !FileUtility.TestDirectoryExists(obj.Directory))
                        {
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Directory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.Directory));
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                            if (validatorSettings.IsValidation)
                            {
                                obj.Enabled = false;
                            }
                        }
                        #endregion

                        #region SendMode testing
                        if (obj.SendMode == SendModeType.UNKNOWN)
                        {
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] SendMode error value : '{3}'", obj.GetType().Name, indexof + 1, count, obj.SendMode));
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                            if (validatorSettings.IsValidation)
                            {
                                obj.Enabled = false;
                            }
                        }
                        #endregion

                        // The points needed depend on IsAttachmentFolderRequired. When it is set,
                        // 2 points: the Directory and AttachmentsDirectory, both existing and
                        // absolute. Otherwise 1 point: the Directory alone.
                        if (obj.Enabled)
                        {
                            int points = 0;

                            #region testing paths
                            if (FileUtility.TestDirectoryExists(obj.Directory) && System.IO.Path.IsPathRooted(obj.Directory))
                            {
                                points++;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Directory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.Directory));
                            }
                            #endregion

                            #region AttechmentDirectory
                            if (validatorSettings.IsAttachmentFolderRequired)
                            {
                                if (FileUtility.TestDirectoryExists(obj.AttachmentsDirectory) && System.IO.Path.IsPathRooted(obj.AttachmentsDirectory))
                                {
                                    points++;
                                }
                                else
                                {
                                    changesLog.Add(string.Format("'{0}' [{1}/{2}] AttachmentDirectory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.AttachmentsDirectory));
                                }
                                // In this branch the forced-off line is written only in validation
                                // mode, so editor mode logs the missing folder but not the
                                // outcome. Example: Directory good and attachment folder missing
                                // gives 1/2; validation mode logs "(1/2), forced off" and disables
                                // the item.
                                if (points == 2)
                                {
                                    obj.Enabled = true;
                                }
                                else if (validatorSettings.IsValidation)
                                {
                                    changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', ({4}/{5}), forced off", obj.GetType().Name, indexof + 1, count, obj.Title, points, 2));
                                    obj.Enabled = false;
                                }
                            }
                            else if (points == 1)
                            {
                                // Without the attachment requirement, the Directory point alone
                                // keeps the item enabled.
                                obj.Enabled = true;
                            }
                            else
                            {
                                // Reached with 0 points, meaning the Directory is missing or
                                // relative. The line is logged in both modes.
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', Points ({4}/{5}), forced off", obj.GetType().Name, indexof + 1, count, obj.Title, points, 1));
                                if (validatorSettings.IsValidation)
                                {
                                    obj.Enabled = false;
                                }

                            }
                            #endregion
                        }
                    }
                    changesLog.Add(SETTINGDIVIDER);
                }
            }
        }

        /// <summary>
        /// Check FtpImport transfer settings 
        /// </summary>
        private void FtpImportTransferTesting()
        {
            foreach (var o in xmlFile.Imports)
            {
                FtpImportTransfer obj = o as FtpImportTransfer;

                if (obj != null)
                {
                    int indexof = xmlFile.Imports.IndexOf(obj);
                    int count = xmlFile.Imports.Count;

                    changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', enabled={4}", obj.GetType().Name, indexof + 1, count, obj.Title, obj.Enabled.ToString()));

                    if (obj.Enabled)
                    {                 
                        #region directory
                        // The first step rejects a missing folder, whatever IsDirectoryRequired
                        // says.
                        if (!FileUtility.TestDirectoryExists(obj.Directory))
                        {
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Directory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.Directory));
                            changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', forced off", obj.GetType().Name, indexof + 1, count, obj.Title));
                            if (validatorSettings.IsValidation)
                            {
                                obj.Enabled = false;
                            }
                        }
                        #endregion

                        #region testing pathrooted
                        // The second step also demands an absolute path. An existing relative
                        // folder passes the first step but scores 0 here, and the log uses the
                        // same "doesn´t exist" wording.
                        if (obj.Enabled)
                        {
                            int points = 0;
                            if (FileUtility.TestDirectoryExists(obj.Directory) && System.IO.Path.IsPathRooted(obj.Directory))
                            {
                                points++;
                            }
                            else
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Directory doesn´t exist : '{3}'", obj.GetType().Name, indexof + 1, count, obj.Directory));
                            }
                            // The forced-off line and the disabling happen only in validation
                            // mode. Editor mode leaves the item enabled, with only the folder line
                            // logged.
                            if (points == 1)
                            {
                                obj.Enabled = true;
                            }
                            else if (validatorSettings.IsValidation)
                            {
                                changesLog.Add(string.Format("'{0}' [{1}/{2}] Title : '{3}', ({4}/{5}), forced off", obj.GetType().Name, indexof + 1, count, obj.Title, points, 1));                                
                                obj.Enabled = false;
                            }
                        }
                        #endregion                        
                    }
                    changesLog.Add(SETTINGDIVIDER);
                }
            }
        }

        #region Dispose method
        /// <summary>
        /// The validator holds nothing to free. Dispose follows the standard pattern, and nothing
        /// shown here checks the flag, so the log stays readable after disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private bool disposed = false;
        /// <summary>
        /// Marks the validator as disposed; it holds no resources to release.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // The flag is set on every call, and repeated calls change nothing else.
            if (!this.disposed)
            {
            }
            disposed = true;
        }
        #endregion
    }
}
