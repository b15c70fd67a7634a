/*
 * Finds where a Windows service's executable is installed, given a ServiceName value.
 * getServiceExeInstallFolder asks getServiceExeInstallPath for the full path. That method first
 * confirms through IsInstalledWindowsService that the service is registered, and only then reads
 * the ImagePath value from the service's key under HKLM. Each step returns an empty string when
 * the step before it finds nothing, and every caught exception is rethrown unchanged.
 */
using System;
using System.Xml;
using System.Security.Permissions;
using static Valvovio.Mips.Xml.Config.Globals;

namespace Valvovio.Mips.Xml.Editor.Lib
{
    /// <summary>
    /// Various tools to determine services installation locations
    /// </summary>
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    public static class ServicesUtility
    {
        public static bool IsInstalledWindowsService(ServiceName name)
        {
            bool serviceFound = false;
            try
            {
                // Check Windows Service settings
                System.ServiceProcess.ServiceController[] services =
                        System.ServiceProcess.ServiceController.GetServices();

                foreach (System.ServiceProcess.ServiceController service in services)
                {
                    // See if service name matches the supplied name
                    if (service.ServiceName.ToUpper() == name.ToString())
                    {
                        serviceFound = true;
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return serviceFound;
        }

        public static String getServiceExeInstallFolder(ServiceName name)
        {
            String path = String.Empty;
            try
            {
                string exePath = getServiceExeInstallPath(name);
                // An empty path means the service is not installed, and this check keeps
                // GetDirectoryName from running on it.
                if (exePath.Length > 0)
                {
                    // For example, C:\svc\a.exe yields C:\svc.
                    path = System.IO.Path.GetDirectoryName(exePath);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return path;
        }

        public static String getServiceExeInstallPath(ServiceName name)
        {
            String path = String.Empty;
            try
            {
                if (IsInstalledWindowsService(name))
                {
                    path = getImagePathFromRegistry(name.ToString());
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return path;
        }

        private static String getImagePathFromRegistry(String servicename)
        {
            String path = String.Empty;
            Microsoft.Win32.RegistryKey key =
                            Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                            String.Format(@"System\CurrentControlSet\Services\{0}", servicename));
            try
            {
                String imagePath = (String)key.GetValue("ImagePath");
                // Quote characters become spaces and the ends are trimmed, so a quoted value
                // "C:\svc\a.exe" becomes C:\svc\a.exe.
                path = imagePath.Replace('\"', ' ').Trim();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closing in finally releases the registry handle even when reading the value
                // throws.
                key.Close();
            }
            return path;
        }
    }
}
