using Valvovio.Mips.Xml.Config.Globals;
using System;
using System.Security.Permissions;

namespace Valvovio.Mips.Xml.Editor.Lib
{
    [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
    public static class GlobalsUtility
    {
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
                if (upperCase.Equals(ServiceName.FTPEXPORT.ToString()))
                    return ServiceName.FTPEXPORT;

                // Is FtpImport ?
                if (upperCase.Equals(ServiceName.FTPIMPORT.ToString()))
                    return ServiceName.FTPIMPORT;

                // Is FileCollector ?
                if (upperCase.Equals(ServiceName.FILECOLLECTOR.ToString()))
                    return ServiceName.FILECOLLECTOR;

                // Is MipsXmlEditor ?
                if (upperCase.Equals(ServiceName.MIPSXMLEDITOR.ToString()))
                    return ServiceName.MIPSXMLEDITOR;


                throw new NotImplementedException();
            }

            throw new System.ArgumentNullException();
        }

        public static ServiceName[] GetServices()
        {
            ServiceName[] services =
            {
                ServiceName.MIPS,
                ServiceName.MIPS2,
                ServiceName.FTPEXPORT,
                ServiceName.FTPIMPORT,
                ServiceName.FILECOLLECTOR
            };

            return services;
        }

        public static ServiceName[] GetAllUpdates()
        {
            ServiceName[] services =
            {
                ServiceName.MIPS,
                ServiceName.MIPS2,
                ServiceName.FTPEXPORT,
                ServiceName.FTPIMPORT,
                ServiceName.FILECOLLECTOR,
                ServiceName.MIPSXMLEDITOR
            };

            return services;
        }

        public static string GetInstalledFolder(ServiceName name)
        {
            switch (name)
            {
                case ServiceName.MIPS:
                    return "Invoice Processing Service";

                case ServiceName.MIPS2:
                    return "Invoice Processing Service 2";

                case ServiceName.FTPEXPORT:
                    return "FTP Export Service";

                case ServiceName.FTPIMPORT:
                    return "FTP Import Service";

                case ServiceName.FILECOLLECTOR:
                    return "File Collector Service";


                case ServiceName.MIPSXMLEDITOR:
                    return "Mips Xml Editor";

                default:
                    throw new NotImplementedException();
            }
        }

        public static string GetSettingsfileName(ServiceName name)
        {

            switch (name)
            {

                case ServiceName.MIPS:
                    return "mips.xml";

                case ServiceName.MIPS2:
                    return "mips.xml";

                case ServiceName.FTPEXPORT:
                    return "ftpexport.xml";

                case ServiceName.FTPIMPORT:
                    return "ftpimport.xml";

                case ServiceName.FILECOLLECTOR:
                    return "filecollector.xml";

                case ServiceName.MIPSXMLEDITOR:
                    return string.Empty;

                default:
                    throw new NotImplementedException();
            }
        }

        public static string GetExefileName(ServiceName name)
        {
            switch (name)
            {
                case ServiceName.MIPS:
                    return "MIPS.exe";

                case ServiceName.MIPS2:
                    return "MIPS2.exe";

                case ServiceName.FTPEXPORT:
                    return "ValvovioFTPExport.exe";

                case ServiceName.FTPIMPORT:
                    return "ValvovioFTPImport.exe";

                case ServiceName.FILECOLLECTOR:
                    return "ValvovioFileCollector.exe";

                case ServiceName.MIPSXMLEDITOR:
                    return "MipsXmlEditor.exe";

                default:
                    throw new NotImplementedException();
            }
        }
    }
}
