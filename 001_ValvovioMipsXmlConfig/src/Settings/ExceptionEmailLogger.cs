using System;
using System.Text;
using System.Net.Mail;
using Valvovio.Diagnostics;
using Valvovio.Mips.Xml.Config.Validation;
using System.Globalization;

namespace Valvovio.Mips.Xml.Config.Settings
{
    /// <summary> Used to send mail messages  </summary>
    public sealed class ExceptionEmailLogger : EmailLogger
    {
        public ExceptionEmailLogger(string sender, string subject, string server, string[] recipients) : base(sender, subject, server, recipients)
        {
        }

        /// <summary> Creates message body with computer info </summary>
        protected override string CreateMessageBody(string message, LogLevels level)
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine(Application.Title + " - " + Application.Description);
            builder.AppendLine(Application.Copyright);

            builder.AppendLine();
            builder.AppendLine("Error occured while processing files, details:");
            builder.AppendLine();
            builder.AppendLine(message);
            builder.AppendLine();

            // Invariant culture keeps this line the same on every locale, and ToString(4) prints
            // all four version parts, for example 1.2.0.0.
            builder.AppendFormat(CultureInfo.InvariantCulture, "{0} v{1} {2} ({3})", new object[] { Application.Title, Application.Version.ToString(4), Computer.Name, Computer.OSFullName });
            // AppendFormat adds no line break, so this ends the version line before the host
            // details.
            builder.AppendLine();
            builder.AppendLine(ConnectionUtility.GetLocalHostInfo());

            return builder.ToString();
        }
    }
}
