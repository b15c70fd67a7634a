using System.Security.Permissions;
using System.IO;

namespace Valvovio.Mips.Xml.Config.Validation 
{
    [PermissionSet(SecurityAction.LinkDemand,Name="FullTrust")]
    public static class FileUtility
    {
        /// <summary>
        /// Test is directory exists
        /// </summary>
        /// <param name="path">absolute path
        /// </param>
        /// <returns>true if directory exists</returns>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool TestDirectoryExists(string path)
        {
            if (FileUtility.NotNullOrEmpty(path))
            {
                if (Directory.Exists(path))
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }


        /// <summary>
        /// Tests that the string is neither null nor empty
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool NotNullOrEmpty(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }
            return true;
        }
    }
}
