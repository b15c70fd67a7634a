using System;
using System.Text.RegularExpressions;

namespace Valvovio.Mips.Xml.Config.Validation
{
    /// <summary>
    /// String validation utility
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name="FullTrust")]
    public static class ValidationUtility
    {
        /// <summary>
        /// Check if given string is url, allow only http and https
        /// </summary>
        /// <param name="testurl"></param>
        /// <returns>if string is valid url</returns>
        public static bool IsValidUrl(string testurl)
        {
            string http = @"^http://([^/:]+)(:(\d+))?(/.*)?$";
            string https = @"^https://([^/:]+)(:(\d+))?(/.*)?$";

            if (Regex.IsMatch(testurl, http, RegexOptions.IgnoreCase))
                return true;

            if (Regex.IsMatch(testurl, https, RegexOptions.IgnoreCase))
                return true;

            return false;

        }

        /// <summary>
        /// Check if given string is email address
        /// </summary>
        /// <param name="text"></param>
        /// <returns>if string is valid email</returns>
        public static bool IsValidEmail(string text)
        {
            if (Regex.IsMatch(text, @"^\w+[\w\-\.]*\@\w+((-\w+)|(\w*))\.[a-z]{2,3}$", RegexOptions.IgnoreCase))
                return true;

            return false;
        }

        /// <summary>
        /// Check if given string is valid guid
        /// </summary>
        /// <param name="guidstring"></param>
        /// <returns>if string is valid guid</returns>
        public static bool isValidGuid(string guidstring)
        {
            bool result = false;
            try
            {
                new Guid(guidstring);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Check if given integer is valid value for Quarantine hours
        /// </summary>
        /// <param name="value"></param>
        /// <returns>if value is valid</returns>
        public static bool IsQuarantinehoursValid(int value)
        {
            if (value < Globals.MIN_QUARANTINE_HOURS || value > Globals.MAX_QUARANTINE_HOURS)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Check if given integer is valid value for Quarantine minutes
        /// </summary>
        /// <param name="value"></param>
        /// <returns>if value is valid</returns>
        public static bool IsQuarantineminutesValid(int value)
        {
            if (value < Globals.MIN_QUARANTINE_MINUTES || value > Globals.MAX_QUARANTINE_MINUTES)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Check if given integer is valid value to Archiving days
        /// </summary>
        /// <param name="value"></param>
        /// <returns> if value is valid</returns>
        public static bool IsArchivingdaysValid(int value)
        {
            if (value < Globals.MIN_ARCHIVE_DAYS || value > Globals.MAX_ARCHIVE_DAYS)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Check if given integer is valid value to Process delay seconds
        /// </summary>
        /// <param name="value"></param>
        /// <returns> if value is valid</returns>
        public static bool IsProcessDelaySecondsValid(int value)
        {
            if (value < Globals.MIN_PROCESSDELAY_SECONDS || value > Globals.MAX_PROCESSDELAY_SECONDS)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Check if given integer is valid value to Sendmode raid, ftp transfer mode
        /// </summary>
        /// <param name="value"></param>
        /// <returns>if value is valid</returns>
        public static bool IsSendmodeValid(int value)
        {
            if (value < Globals.MIN_SENDMODE || value > Globals.MAX_SENDMODE)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if given integer is valid value to FtpPort
        /// </summary>
        /// <param name="value"></param>
        /// <returns>if value is valid</returns>
        public static bool IsFTPPortValid(int value)
        {
            if (value < Globals.MIN_FTP_PORT || value > Globals.MAX_FTP_PORT)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if given integer is valid value to FTP Interval
        /// </summary>
        /// <param name="value"></param>
        /// <returns>if value is valid</returns>
        public static bool IsFTPIntervalValid(int value)
        {
            if (value < Globals.MIN_FTPINTERVAL_MINUTES || value > Globals.MAX_FTPINTERVAL_MINUTES)
            {
                return false;
            }

            return true;
        }
    }
}
