namespace Valvovio.Mips.Xml.Editor
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        public static string ConfirmDeleteSettingTitle
        {
            get
            {
                return ResourceManager.GetString("ConfirmDeleteSettingTitle", resourceCulture);
            }
        }

        public static string ConfirmSavefileTitle
        {
            get
            {
                return ResourceManager.GetString("ConfirmSavefileTitle", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string DCStateCancel
        {
            get
            {
                return ResourceManager.GetString("DCStateCancel", resourceCulture);
            }
        }

        public static string DCStateCompleted
        {
            get
            {
                return ResourceManager.GetString("DCStateCompleted", resourceCulture);
            }
        }

        public static string DCStateConnecting
        {
            get
            {
                return ResourceManager.GetString("DCStateConnecting", resourceCulture);
            }
        }

        public static string DCStateError
        {
            get
            {
                return ResourceManager.GetString("DCStateError", resourceCulture);
            }
        }

        public static string DCStateInitializing
        {
            get
            {
                return ResourceManager.GetString("DCStateInitializing", resourceCulture);
            }
        }

        public static string DCStateReceiving
        {
            get
            {
                return ResourceManager.GetString("DCStateReceiving", resourceCulture);
            }
        }

        public static string DCStateSending
        {
            get
            {
                return ResourceManager.GetString("DCStateSending", resourceCulture);
            }
        }

        public static string DCStateWaitingResponse
        {
            get
            {
                return ResourceManager.GetString("DCStateWaitingResponse", resourceCulture);
            }
        }

        public static string DialogCreatefileTitle
        {
            get
            {
                return ResourceManager.GetString("DialogCreatefileTitle", resourceCulture);
            }
        }

        public static string DialogOpenfileTitle
        {
            get
            {
                return ResourceManager.GetString("DialogOpenfileTitle", resourceCulture);
            }
        }

        public static string DialogSavefileTitle
        {
            get
            {
                return ResourceManager.GetString("DialogSavefileTitle", resourceCulture);
            }
        }

        public static string EditorFormChangesStatus
        {
            get
            {
                return ResourceManager.GetString("EditorFormChangesStatus", resourceCulture);
            }
        }

        public static string EditorFormStatusFileUnsaved
        {
            get
            {
                return ResourceManager.GetString("EditorFormStatusFileUnsaved", resourceCulture);
            }
        }

        public static string ErrorAppconfigTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorAppconfigTitle", resourceCulture);
            }
        }

        public static string ErrorMsgDeleteTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgDeleteTitle", resourceCulture);
            }
        }

        public static string ErrorMsgEmailSettingsTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgEmailSettingsTitle", resourceCulture);
            }
        }

        public static string ErrorMsgGuidTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgGuidTitle", resourceCulture);
            }
        }

        public static string ErrorMsgInitTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgInitTitle", resourceCulture);
            }
        }

        public static string ErrorMsgMakeNewFileTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgMakeNewFileTitle", resourceCulture);
            }
        }

        public static string ErrorMsgProcessSettingsTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgProcessSettingsTitle", resourceCulture);
            }
        }

        public static string ErrorMsgSaveTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgSaveTitle", resourceCulture);
            }
        }

        public static string ErrorMsgServerUpdateTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgServerUpdateTitle", resourceCulture);
            }
        }

        public static string ErrorMsgServiceStartReadLog
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgServiceStartReadLog", resourceCulture);
            }
        }

        public static string ErrorMsgServiceStartTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgServiceStartTitle", resourceCulture);
            }
        }

        public static string ErrorMsgServiceStopTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgServiceStopTitle", resourceCulture);
            }
        }

        public static string ErrorMsgTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgTitle", resourceCulture);
            }
        }

        public static string ErrorMsgUrlTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorMsgUrlTitle", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Valvovio.Mips.Xml.Editor.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        public static string msgfileNotFoundTitle
        {
            get
            {
                return ResourceManager.GetString("msgfileNotFoundTitle", resourceCulture);
            }
        }

        public static string msgfileSavedTitle
        {
            get
            {
                return ResourceManager.GetString("msgfileSavedTitle", resourceCulture);
            }
        }

        public static string msgFileEmptyTitle
        {
            get
            {
                return ResourceManager.GetString("msgFileEmptyTitle", resourceCulture);
            }
        }

        public static string msgMustBeRunasAdmin
        {
            get
            {
                return ResourceManager.GetString("msgMustBeRunasAdmin", resourceCulture);
            }
        }

        public static string msgNoFileSelected
        {
            get
            {
                return ResourceManager.GetString("msgNoFileSelected", resourceCulture);
            }
        }

        public static string msgNotValidEmail
        {
            get
            {
                return ResourceManager.GetString("msgNotValidEmail", resourceCulture);
            }
        }

        public static string msgNoXmlfileFoundInInstalledServiceFolders
        {
            get
            {
                return ResourceManager.GetString("msgNoXmlfileFoundInInstalledServiceFolders", resourceCulture);
            }
        }

        public static string msgProgramIsAlreadyRunning
        {
            get
            {
                return ResourceManager.GetString("msgProgramIsAlreadyRunning", resourceCulture);
            }
        }

        public static string msgSettingsSaved
        {
            get
            {
                return ResourceManager.GetString("msgSettingsSaved", resourceCulture);
            }
        }

        public static string tabPageFileCollector
        {
            get
            {
                return ResourceManager.GetString("tabPageFileCollector", resourceCulture);
            }
        }

        public static string tabPageFtpExport
        {
            get
            {
                return ResourceManager.GetString("tabPageFtpExport", resourceCulture);
            }
        }

        public static string tabPageFtpImport
        {
            get
            {
                return ResourceManager.GetString("tabPageFtpImport", resourceCulture);
            }
        }

        public static string tabPagePdf
        {
            get
            {
                return ResourceManager.GetString("tabPagePdf", resourceCulture);
            }
        }

        public static string tabPageSettings
        {
            get
            {
                return ResourceManager.GetString("tabPageSettings", resourceCulture);
            }
        }

        public static string tabPageXml
        {
            get
            {
                return ResourceManager.GetString("tabPageXml", resourceCulture);
            }
        }

        public static string UpdateFormInstallingAndstoppingState
        {
            get
            {
                return ResourceManager.GetString("UpdateFormInstallingAndstoppingState", resourceCulture);
            }
        }

        public static string UpdateFormServerInformation
        {
            get
            {
                return ResourceManager.GetString("UpdateFormServerInformation", resourceCulture);
            }
        }

        public static string UpdateFormSoftwareNameNewVersion
        {
            get
            {
                return ResourceManager.GetString("UpdateFormSoftwareNameNewVersion", resourceCulture);
            }
        }

        public static string UpdateFormTitleDownloadFolder
        {
            get
            {
                return ResourceManager.GetString("UpdateFormTitleDownloadFolder", resourceCulture);
            }
        }

        public static string UpdateHeaderDuration
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderDuration", resourceCulture);
            }
        }

        public static string UpdateHeaderDurationW
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderDurationW", resourceCulture);
            }
        }

        public static string UpdateHeaderInstall
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderInstall", resourceCulture);
            }
        }

        public static string UpdateHeaderInstalled
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderInstalled", resourceCulture);
            }
        }

        public static string UpdateHeaderInstalledW
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderInstalledW", resourceCulture);
            }
        }

        public static string UpdateHeaderInstallW
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderInstallW", resourceCulture);
            }
        }

        public static string UpdateHeaderName
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderName", resourceCulture);
            }
        }

        public static string UpdateHeaderNameW
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderNameW", resourceCulture);
            }
        }

        public static string UpdateHeaderPublished
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderPublished", resourceCulture);
            }
        }

        public static string UpdateHeaderPublishedW
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderPublishedW", resourceCulture);
            }
        }

        public static string UpdateHeaderStatus
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderStatus", resourceCulture);
            }
        }

        public static string UpdateHeaderStatusW
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderStatusW", resourceCulture);
            }
        }

        public static string UpdateHeaderVersion
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderVersion", resourceCulture);
            }
        }

        public static string UpdateHeaderVersionW
        {
            get
            {
                return ResourceManager.GetString("UpdateHeaderVersionW", resourceCulture);
            }
        }

        public static string UpdateMsgDownloadCancelled
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgDownloadCancelled", resourceCulture);
            }
        }

        public static string UpdateMsgDownloadComplete
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgDownloadComplete", resourceCulture);
            }
        }

        public static string UpdateMsgDownloadConfirm
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgDownloadConfirm", resourceCulture);
            }
        }

        public static string UpdateMsgForProgram
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgForProgram", resourceCulture);
            }
        }

        public static string UpdateMsgInstallConfirm
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgInstallConfirm", resourceCulture);
            }
        }

        public static string UpdateMsgInstallConfirmTitle
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgInstallConfirmTitle", resourceCulture);
            }
        }

        public static string UpdateMsgIsLatestDate
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgIsLatestDate", resourceCulture);
            }
        }

        public static string UpdateMsgLatestInstalled
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgLatestInstalled", resourceCulture);
            }
        }

        public static string UpdateMsgManifestErrorTitle
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgManifestErrorTitle", resourceCulture);
            }
        }

        public static string UpdateMsgNotImplementedAnnouncement
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgNotImplementedAnnouncement", resourceCulture);
            }
        }

        public static string UpdateMsgServerUpdateErrorTitle
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgServerUpdateErrorTitle", resourceCulture);
            }
        }

        public static string UpdateMsgUpdateInfoTitle
        {
            get
            {
                return ResourceManager.GetString("UpdateMsgUpdateInfoTitle", resourceCulture);
            }
        }

        public static string ValidateMsgArchiveValues
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgArchiveValues", resourceCulture);
            }
        }

        public static string ValidateMsgDelayValues
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgDelayValues", resourceCulture);
            }
        }

        public static string ValidateMsgDirectory
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgDirectory", resourceCulture);
            }
        }

        public static string ValidateMsgDirsUncs
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgDirsUncs", resourceCulture);
            }
        }

        public static string ValidateMsgDropdirsTitle
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgDropdirsTitle", resourceCulture);
            }
        }

        public static string ValidateMsgEmail
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgEmail", resourceCulture);
            }
        }

        public static string ValidateMsgGuid
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgGuid", resourceCulture);
            }
        }

        public static string ValidateMsgInvalidNumber
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgInvalidNumber", resourceCulture);
            }
        }

        public static string ValidateMsgLogFormFile
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgLogFormFile", resourceCulture);
            }
        }

        public static string ValidateMsgPortNumber
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgPortNumber", resourceCulture);
            }
        }

        public static string ValidateMsgQuarantineHoursValues
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgQuarantineHoursValues", resourceCulture);
            }
        }

        public static string ValidateMsgQuarantineMinutesValues
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgQuarantineMinutesValues", resourceCulture);
            }
        }

        public static string ValidateMsgUrlExample
        {
            get
            {
                return ResourceManager.GetString("ValidateMsgUrlExample", resourceCulture);
            }
        }
    }
}
