/*
 * Abstract base for listing entries, holding only a name and a timestamp that subclasses set
 * either through the validating constructor or through the protected setters.
 */
using System;
using System.Globalization;

namespace Valvovio.Net.Ftp
{
    /// <summary>
    /// Represents an FTP item descriptor.
    /// </summary>
    public abstract class FtpItem
    {
        // Private fields.
        private string _name;
        private DateTime _time;

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpItem"/> class.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        protected FtpItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpItem"/> class.
        /// </summary>
        /// <param name="name">The name of the item.</param>
        /// <param name="time">The date and time of the item.</param>
        protected FtpItem(string name, DateTime time)
        {
            // Check name.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            // Assign values.
            _name = name;
            // The parameterized constructor requires a non-empty name; the time is stored as
            // given, with no conversion of kind or zone.
            _time = time;
        }

        /// <summary>
        /// Gets the name of the item.
        /// </summary>
        public string Name
        {
            get { return _name; }
            // Protected setters let subclasses built with the parameterless constructor assign
            // values later, and they skip the non-empty name check.
            protected set { _name = value; }
        }

        /// <summary>
        /// Gets the date and time of the item.
        /// </summary>
        public DateTime Time
        {
            get { return _time; }
            protected set { _time = value; }
        }

        /// <summary>
        /// Dates a listing's "MMM dd HH:mm" stamp, which has no year: such a stamp is from the last
        /// twelve months, so one that would lie over a day ahead, or on a 29 February this year
        /// lacks, is of the year before.
        /// </summary>
        protected static DateTime ParseRecentTime(string stamp)
        {
            DateTime now = DateTime.Now;
            DateTime time;
            if (!DateTime.TryParseExact(now.Year + " " + stamp, "yyyy MMM dd HH:mm", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out time) || time > now.AddDays(1))
            {
                time = DateTime.ParseExact((now.Year - 1) + " " + stamp, "yyyy MMM dd HH:mm", DateTimeFormatInfo.InvariantInfo);
            }
            return time;
        }
    }
}
