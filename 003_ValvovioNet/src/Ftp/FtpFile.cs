/*
 * Builds a file entry either from a known name, size and time, or by parsing one line of an FTP
 * directory listing. Three line layouts are tried in turn: a DOS-style line with a 12-hour time,
 * then two Unix-style lines whose date ends in a time or in a year. Any other line is rejected
 * with ArgumentException.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Valvovio.Net.Properties;

namespace Valvovio.Net.Ftp
{
    /// <summary>
    /// Represents a FTP file
    /// </summary>
    public class FtpFile : FtpItem
    {
        public FtpFile(string fileName, long size, DateTime time)
            : base(fileName, time)
        {
            this.Size = size;
        }

        public FtpFile(string unparsed)
        {
            if (string.IsNullOrEmpty(unparsed)) throw new ArgumentNullException("unparsed");

            unparsed = unparsed.Trim();

            // Each pattern is anchored at both ends, so Regex.Split returns an empty string, then
            // the captured groups, then another empty string. That makes split[1] onward the
            // groups in order.
            if (Regex.IsMatch(unparsed, @"^(\d{2}-\d{2}-\d{2}  \d{2}:\d{2}[A|P]M)[ ]+(\d+) (.+)$"))
            {
                string[] split = Regex.Split(unparsed, @"^(\d{2}-\d{2}-\d{2}  \d{2}:\d{2}[A|P]M)[ ]+(\d+) (.+)$");

                Time = DateTime.ParseExact(split[1], "MM-dd-yy  hh:mmtt", DateTimeFormatInfo.InvariantInfo);
                Size = long.Parse(split[2], NumberFormatInfo.InvariantInfo);
                Name = split[3];
            }
            else if (Regex.IsMatch(unparsed, @"^-[rwx-]{9} [ 0-9]+ .+ .+ (\d+) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)[ ]{1,2}(\d{1,2}) (\d{2}\:\d{2})[ ]+(.+)$"))
            {
                string[] split = Regex.Split(unparsed, @"^-[rwx-]{9} [ 0-9]+ .+ .+ (\d+) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)[ ]{1,2}(\d{1,2}) (\d{2}\:\d{2})[ ]+(.+)$");

                // A single-digit day such as "5" is padded to "05" so the "dd" format accepts it.
                // Since the line has no year, ParseRecentTime fills in the year.
                Time = ParseRecentTime(split[2] + " " + split[3].Trim().PadLeft(2, '0') + " " + split[4]);
                Size = long.Parse(split[1], NumberFormatInfo.InvariantInfo);
                Name = split[5];
            }
            else if (Regex.IsMatch(unparsed, @"^-[rwx-]{9} [ 0-9]+ .+ .+ (\d+) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)[ ]{1,2}(\d{1,2})[ ]{1,2}(\d{4})[ ]+(.+)$"))
            {
                string[] split = Regex.Split(unparsed, @"^-[rwx-]{9} [ 0-9]+ .+ .+ (\d+) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)[ ]{1,2}(\d{1,2})[ ]{1,2}(\d{4})[ ]+(.+)$");

                // Lines from older entries show a year in place of the time, so the parsed time
                // falls at midnight of that day.
                Time = DateTime.ParseExact(split[2] + " " + split[3].Trim().PadLeft(2, '0') + " " + split[4], "MMM dd yyyy", DateTimeFormatInfo.InvariantInfo);
                Size = long.Parse(split[1], NumberFormatInfo.InvariantInfo);
                Name = split[5];
            }
            else
            {
                throw new ArgumentException(Resources.InvalidEntry, "unparsed");
            }
        }

        /// <summary>
        /// Gets size of the file
        /// </summary>
        public Int64 Size
        {
            get;
            private set;
        }
    }
}
