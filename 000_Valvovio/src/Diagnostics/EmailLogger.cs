using System;
using System.Net.Mail;

namespace Valvovio.Diagnostics
{
	/// <summary> Logs messages of the chosen levels by sending them as mail over SMTP to the recipients </summary>
	public abstract class EmailLogger
	{
		private readonly string sender;
		private readonly string subject;
		private readonly string server;
		private readonly string[] recipients;
		private LogLevels logLevels = LogLevels.Error | LogLevels.Fatal;

		protected EmailLogger(string sender, string subject, string server, string[] recipients)
		{
			this.sender = sender;
			this.subject = subject;
			this.server = server;
			this.recipients = recipients;
		}

		public LogLevels LogLevels
		{
			get { return logLevels; }
			set { logLevels = value; }
		}

		/// <summary> Sends the message when its level is one of LogLevels </summary>
		public void Log(string message, LogLevels level)
		{
			if((logLevels & level) == 0 || recipients.Length == 0)
			{
				return;
			}
			using(MailMessage mail = new MailMessage())
			{
				mail.From = new MailAddress(sender);
				foreach(string recipient in recipients)
				{
					mail.To.Add(recipient);
				}
				mail.Subject = subject + " - " + level;
				mail.Body = CreateMessageBody(message, level);
				using(SmtpClient client = new SmtpClient(server))
				{
					client.Send(mail);
				}
			}
		}

		protected virtual string CreateMessageBody(string message, LogLevels level)
		{
			return level + ": " + message;
		}
	}
}
