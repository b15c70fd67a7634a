/*
 * Maps ServiceName values to and from their text names, and to the install folder, settings file
 * name and executable name each one uses. GetServices lists the five Windows services, and
 * GetAllUpdates adds the editor itself. Every switch throws NotImplementedException for a value it
 * does not list. Adding a service therefore means adding a case to each method here and to
 * DataLayer.InitServices.
 */
using static Valvovio.Mips.Xml.Config.Globals;
using System;
using System.Security.Permissions;

namespace Valvovio.Mips.Xml.Editor.Lib
{
    [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
    public static class GlobalsUtility
    {
        /// <summary>
        /// Matching ignores case by uppercasing the input and comparing it with the enum member
        /// names; for example, "mips2" becomes "MIPS2" and returns ServiceName.MIPS2. An unknown
        /// name throws NotImplementedException, and null or empty throws ArgumentNullException.
        /// </summary>
        public static ServiceName GetEnumServiceName(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                string upperCase = name.ToUpper();

                // Is Mips ?
                if (upperCase.Equals(ServiceName.MIPS.ToString()))
                    return ServiceName.MIPS;

                // Is Mips2 ?
                if (upperCase.Equals(ServiceName.MIPS2.ToString()))
                    return ServiceName.MIPS2;

                // Is FtpExport ?
                if (upperCase.Equals(ServiceName.VALVOVIOFTPEXPORT.ToString()))
                    return ServiceName.VALVOVIOFTPEXPORT;

                // Is FtpImport ?
                if (upperCase.Equals(ServiceName.VALVOVIOFTPIMPORT.ToString()))
                    return ServiceName.VALVOVIOFTPIMPORT;

                // Is FileCollector ?
                if (upperCase.Equals(ServiceName.VALVOVIOFILECOLLECTOR.ToString()))
                    return ServiceName.VALVOVIOFILECOLLECTOR;

                // Is MipsXmlEditor ?
                if (upperCase.Equals(ServiceName.EDITOR.ToString()))
                    return ServiceName.EDITOR;


                throw new NotImplementedException();
            }

            throw new System.ArgumentNullException();
        }

        /// <summary>
        /// The five Windows services, without EDITOR. A new array is built on each call, so callers
        /// may change it freely.
        /// </summary>
        public static ServiceName[] GetServices()
        {
            ServiceName[] services =
            {
                ServiceName.MIPS,
                ServiceName.MIPS2,
                ServiceName.VALVOVIOFTPEXPORT,
                ServiceName.VALVOVIOFTPIMPORT,
                ServiceName.VALVOVIOFILECOLLECTOR
            };

            return services;
        }

        /// <summary>
        /// The same five services plus EDITOR, again as a new array on each call.
        /// </summary>
        public static ServiceName[] GetAllUpdates()
        {
            ServiceName[] services =
            {
                ServiceName.MIPS,
                ServiceName.MIPS2,
                ServiceName.VALVOVIOFTPEXPORT,
                ServiceName.VALVOVIOFTPIMPORT,
                ServiceName.VALVOVIOFILECOLLECTOR,
                ServiceName.EDITOR
            };

            return services;
        }

        /// <summary>
        /// These folder names match the display names DataLayer.InitServices gives each controller;
        /// PathToExe(name) places them under the manufacturer folder.
        /// </summary>
        public static string GetInstalledFolder(ServiceName name)
        {
            switch (name)
            {
                case ServiceName.MIPS:
                    return "Invoice Processing Service";

                case ServiceName.MIPS2:
                    return "Invoice Processing Service 2";

                case ServiceName.VALVOVIOFTPEXPORT:
                    return "FTP Export Service";

                case ServiceName.VALVOVIOFTPIMPORT:
                    return "FTP Import Service";

                case ServiceName.VALVOVIOFILECOLLECTOR:
                    return "File Collector Service";


                case ServiceName.EDITOR:
                    return "Mips Xml Editor";

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// MIPS and MIPS2 share mips.xml. EDITOR has no settings file: its empty name makes
        /// FolderUtility.getSettingsfile return the folder itself, because Path.Combine with an
        /// empty second part returns the first.
        /// </summary>
        public static string GetSettingsfileName(ServiceName name)
        {

            switch (name)
            {

                case ServiceName.MIPS:
                    return "mips.xml";

                case ServiceName.MIPS2:
                    return "mips.xml";

                case ServiceName.VALVOVIOFTPEXPORT:
                    return "ftpexport.xml";

                case ServiceName.VALVOVIOFTPIMPORT:
                    return "ftpimport.xml";

                case ServiceName.VALVOVIOFILECOLLECTOR:
                    return "filecollector.xml";

                case ServiceName.EDITOR:
                    return string.Empty;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// FolderUtility.PathToExe joins these names to a folder; EDITOR's name matches the file
        /// getEditorNameAndVersion reads.
        /// </summary>
        public static string GetExefileName(ServiceName name)
        {
            switch (name)
            {
                case ServiceName.MIPS:
                    return "MIPS.exe";

                case ServiceName.MIPS2:
                    return "MIPS2.exe";

                case ServiceName.VALVOVIOFTPEXPORT:
                    return "ValvovioFTPExport.exe";

                case ServiceName.VALVOVIOFTPIMPORT:
                    return "ValvovioFTPImport.exe";

                case ServiceName.VALVOVIOFILECOLLECTOR:
                    return "ValvovioFileCollector.exe";

                case ServiceName.EDITOR:
                    return "MipsXmlEditor.exe";

                default:
                    throw new NotImplementedException();
            }
        }
    }
}
