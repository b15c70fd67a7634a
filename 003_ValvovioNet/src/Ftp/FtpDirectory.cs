/*
 * Parses one directory line from an FTP listing into a name and a timestamp, trying a Windows
 * format and then two Unix formats. A line that matches none of them throws ArgumentException.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Valvovio.Net.Ftp {
    public class FtpDirectory : FtpItem {
        public FtpDirectory(string directoryName, DateTime directoryDate) : base(directoryName, directoryDate) { }

        public FtpDirectory(string unparsed) {
            if (unparsed == null) {
                throw new ArgumentNullException("unparsed");
            }

            // Trimming lets the ^ and $ anchors match lines that carry leading or trailing blanks.
            unparsed = unparsed.Trim();
            string[] parts;

            // Windows Format
            // 08-25-10  01:29PM       <DIR>          Folder
            if (Regex.IsMatch(unparsed, @"^(\d{2}-\d{2}-\d{2}[ ]{2}\d{2}:\d{2}[A|P]M)[ ]+<DIR>[ ]+(.+)$")) {
                // Split on a pattern that matches the whole line returns an empty string, then
                // each capture group, then an empty string. So parts[1] holds the date and time,
                // and parts[2] holds the name.
                parts = Regex.Split(unparsed, @"^(\d{2}-\d{2}-\d{2}[ ]{2}\d{2}:\d{2}[A|P]M)[ ]+<DIR>[ ]+(.+)$");
                Name = parts[2];
                Time = DateTime.ParseExact(parts[1], "MM-dd-yy  hh:mmtt", DateTimeFormatInfo.InvariantInfo);
                return;
            }
            // Unix 1
            // drwxr-xr-x    2 owner  group         2048 May 11 08:15 prof
            if (Regex.IsMatch(unparsed, @"^d[rwx-]{9}[ ]+(\S+[ ]+){3}(\d+) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec) ( \d|\d{2}) (\d{2}:\d{2}) (.+)$")) {
                // In "drwxr-xr-x 2 owner group 2048 May 11 08:15 prof", parts[3]="May",
                // parts[4]="11", parts[5]="08:15" and parts[6]="prof". A day of " 5" is trimmed
                // and padded to "05" to fit the dd format. With no year in the text,
                // ParseRecentTime fills in the year.
                parts = Regex.Split(unparsed, @"^d[rwx-]{9}[ ]+(\S+[ ]+){3}(\d+) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec) ( \d|\d{2}) (\d{2}:\d{2}) (.+)$");
                Time = ParseRecentTime(parts[3] + " " + parts[4].Trim().PadLeft(2, '0') + " " + parts[5]);
                Name = parts[6];
                return;
            }
            // Unix 2
            // drwxr-xr-x    2 owner  group         2048 May 11  2008 prof
            if (Regex.IsMatch(unparsed, @"^d[rwx-]{9}[ ]+(\S+[ ]+){3}(\d+) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec) ( \d|\d{2})  (\d{4}) (.+)$")) {
                // This format has two spaces before a four-digit year and no time, so the entry's
                // time is midnight.
                parts = Regex.Split(unparsed, @"^d[rwx-]{9}[ ]+(\S+[ ]+){3}(\d+) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec) ( \d|\d{2})  (\d{4}) (.+)$");
                Time = DateTime.ParseExact(parts[3] + " " + parts[4].Trim().PadLeft(2, '0') + " " + parts[5], "MMM dd yyyy", DateTimeFormatInfo.InvariantInfo);
                Name = parts[6];
                return;
            }

            throw new ArgumentException(Net.Properties.Resources.InvalidEntry, "unparsed");
        }
    }
}
