/*
 * Builds file-system paths for the services from the fixed folder and file names in
 * GlobalsUtility. It also reads assembly names and versions and computes MD5 checksums of files.
 * DataLayer uses PathToExe and GetApplicationVersionFromExePath to create controllers, and
 * getSettingsfile to find settings files.
 */
using static Valvovio.Mips.Xml.Config.Globals;
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;


namespace Valvovio.Mips.Xml.Editor.Lib
{
    public static class FolderUtility
    {
        #region ProgramData / ProgramFiles / Documents and Settings

        [System.Diagnostics.DebuggerStepThrough()]
        public static string ProgramFilesx86()
        {
            // A 64-bit process (8-byte pointers), or a 32-bit process under WOW64 where
            // PROCESSOR_ARCHITEW6432 is set, means a 64-bit system, so the x86 Program Files
            // folder is chosen; otherwise the plain one.
            if (8 == IntPtr.Size || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        [System.Diagnostics.DebuggerStepThrough()]
        static string getProgramFiles_Manufacturer_addProgramFolder(string programNamefolder)
        {
            // Joins the Program Files folder from ProgramFilesx86, a fixed manufacturer folder and
            // the given program folder.
            return Path.Combine(ProgramFilesx86(), Path.Combine("Valvovio", programNamefolder));
        }

        #endregion //ProgramData / ProgramFiles / Documents and Settings

        #region full dirs and paths builders by service name

        [System.Diagnostics.DebuggerStepThrough()]
        public static string getSettingsfile(string path, ServiceName name)
        {
            return Path.Combine(path, GlobalsUtility.GetSettingsfileName(name));
        }

        [System.Diagnostics.DebuggerStepThrough()]
        public static string getLogsFolderPath(string path, ServiceName name)
        {
            return Path.Combine(path, "logs");
        }

        /// <summary>
        /// Default install location: the GetInstalledFolder folder under the manufacturer folder,
        /// plus the exe name; for example, MIPS gives …\Invoice Processing Service\MIPS.exe.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public static string PathToExe(ServiceName name)
        {
            return Path.Combine(getProgramFiles_Manufacturer_addProgramFolder(GlobalsUtility.GetInstalledFolder(name)), GlobalsUtility.GetExefileName(name));
        }

        [System.Diagnostics.DebuggerStepThrough()]
        public static string PathToExe(string path, ServiceName name)
        {
            return Path.Combine(path, GlobalsUtility.GetExefileName(name));
        }

        #endregion //full dirs and paths builders by service name

        #region Execute library

        [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
        public static System.Version GetApplicationVersionFromExePath(string path)
        {
            // Returns null for a missing file. ReflectionOnlyLoadFrom reads the assembly metadata
            // without running its code and throws BadImageFormatException for a file that is not a
            // .NET assembly.
            if (File.Exists(path))
            {
                return Assembly.ReflectionOnlyLoadFrom(path).GetName().Version;
            }

            return null;
        }

        [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
        public static string getExecutingName()
        {
            // GetExecutingAssembly is the assembly containing this code, so this and
            // getExecutingVersion describe this library, not the host program.
            return Assembly.GetExecutingAssembly().GetName().Name;
        }

        [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
        public static System.Version getExecutingVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        #endregion //Execute library

        #region Checksums

        public static string GetFileMD5(string f)
        {

            using (FileStream fs = new FileStream(f, FileMode.Open, FileAccess.Read))
            {
                using (MD5 md5 = new MD5CryptoServiceProvider())
                {
                    byte[] retVal = md5.ComputeHash(fs);
                    // BitConverter gives uppercase pairs such as "0A-1B"; removing the dashes
                    // leaves 32 hex digits for the 16-byte hash.
                    return BitConverter.ToString(retVal).Replace("-", ""); // hex string
                }
            }
        }
        #endregion //Checksums
    }
}
