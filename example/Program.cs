/*
 * Runs one library feature, picked by the first argument, against the servers and accounts given
 * in the remaining arguments, prints the results and returns 0. A missing or unknown command
 * prints usage and returns 1. Arguments are read by position with no count check, so each command
 * needs every argument in its usage line. MessageRequest and MessageResponse are the payloads the
 * ralnolix command sends and receives.
 */
using System;
using System.IO;
using Valvovio.Diagnostics;
using Valvovio.Mips.Xml.Config;
using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Config.Validation;
using System.Xml;
using Valvovio.Net.Ftp;
using Valvovio.Net.Mail.Exchange;
using Valvovio.Net.Ralnolix;

namespace Valvovio.Example
{
	/// <summary> Uses the libraries against the servers named on the command line </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			// With no arguments, the empty string falls through to the usage branch.
			switch (args.Length > 0 ? args[0] : string.Empty)
			{
				case "connections": // connections <smtp host> <http url> <ftp host> <ftp port> <user> <password>
					// Arguments are evaluated left to right, so each line prints the message set
					// by the check just before it in the same call.
					string message;
					Console.WriteLine("SMTP 25: {0} {1}", ConnectionUtility.IsSMTPConnected(args[1], out message), message);
					Console.WriteLine("SMTP 465 SSL: {0} {1}", ConnectionUtility.IsSMTPsecureConnected(args[1], out message), message);
					Console.WriteLine("HTTP: {0} {1}", ConnectionUtility.IsHttpConnected(args[2], out message), message);
					Console.WriteLine("FTP: {0} {1}", ConnectionUtility.isFTPConnected(args[3], int.Parse(args[4]), args[5], args[6], out message), message);
					Console.Write(ConnectionUtility.GetLocalHostInfo());
					return 0;
				case "mail": // mail <smtp host> <sender> <receiver> <message>
					MipsXml mips = new MipsXml { EmailSettings = new EmailSettings { Sender = args[2], Subject = "MIPS example", SmtpServer = args[1] } };
					// Receivers is added to rather than assigned, so a new EmailSettings must
					// already hold that list.
					mips.EmailSettings.Receivers.Add(args[3]);
					mips.GetEmailLogger().Log(args[4], LogLevels.Error);
					Console.WriteLine("sent");
					return 0;
				case "ftp": // ftp <host> <port> <user> <password> <local file>
					FtpExportTransfer transfer = new FtpExportTransfer { FtpServer = args[1], FtpPort = int.Parse(args[2]), FtpUser = args[3], FtpPassword = args[4] };
					using (FtpClient ftp = transfer.CreateFtpClient())
					{
						ftp.Connect();
						Console.WriteLine(ftp.WelcomeMessage);
						foreach (FtpItem item in ftp.Directories) Console.WriteLine("dir  " + item.Name);
						foreach (FtpItem item in ftp.Files) Console.WriteLine("file " + item.Name);
						// Everything this run creates on the server, the folder and the uploaded
						// file, is removed again before the block ends if no step throws.
						ftp.MakeDirectory("example");
						ftp.ChangeDirectory("example");
						Console.WriteLine("in " + ftp.WorkingDirectory());
						string name = Path.GetFileName(args[5]);
						ftp.Upload(name, args[5]);
						// An earlier copy is removed first; File.Delete does nothing when the file
						// does not exist.
						File.Delete(args[5] + ".downloaded");
						ftp.Download(name, args[5] + ".downloaded");
						ftp.RenameFile(name, name + ".renamed");
						ftp.RebuildDirectoryAndFileList();
						foreach (FtpItem item in ftp.Files) Console.WriteLine("file " + item.Name);
						ftp.RemoveFile(name + ".renamed");
						ftp.ChangeDirectory("..");
						ftp.RemoveDirectory("example");
						Console.WriteLine("downloaded " + args[5] + ".downloaded");
					}
					return 0;
				case "ralnolix": // ralnolix <url> <sender> <receiver> <message>
					using (MessageRequest request = new MessageRequest { Sender = args[2], Receiver = args[3], Text = args[4] })
					using (MessageResponse response = new MessageResponse())
					{
						RalnolixWebClient client = new RalnolixWebClient(args[1]);
						// Prints each state change with the bytes processed out of the total.
						client.ProcessChanged += (sender, e) => Console.WriteLine("{0} {1}/{2}", e.State, e.ProcessedBytes, e.TotalBytes);
						// Send fills response, whose Header and Text are read once it returns;
						// Text comes from MessageResponse.ProcessBody.
						client.Send(request, response);
						Console.WriteLine("from {0} to {1}, guid {2}: {3}", response.Header.Sender, response.Header.Receiver, response.Header.TransportGuid, response.Text);
					}
					return 0;
				case "exchange": // exchange <url> <user> <password> <domain> [folder]
					// The URL is first on the command line but last among the constructor
					// arguments.
					using (ExchangeAccount account = new ExchangeAccount(args[2], args[3], args[4], args[1]))
					{
						// When the optional folder argument is given, that folder's messages are
						// listed instead of the inbox.
						foreach (ExchangeItemInfo info in args.Length > 5 ? account.FolderMessages(args[5]) : account.InboxMessages)
						{
							using (ExchangeMailMessage mail = account.GetMailMessage(info.ItemId))
							{
								Console.WriteLine("{0} {1} from {2} to {3}: {4}", mail.DateTimeSent, mail.Subject, mail.From, string.Join(", ", mail.ToRecipients), mail.Body);
								foreach (ExchangeAttachment attachment in mail.Attachments) Console.WriteLine("  attachment {0}, {1} bytes", attachment.Name, attachment.FileStream.Length);
							}
						}
					}
					return 0;
				default:
					Console.WriteLine("usage: Example connections <smtp host> <http url> <ftp host> <ftp port> <user> <password>");
					Console.WriteLine("       Example mail <smtp host> <sender> <receiver> <message>");
					Console.WriteLine("       Example ftp <host> <port> <user> <password> <local file>");
					Console.WriteLine("       Example ralnolix <url> <sender> <receiver> <message>");
					Console.WriteLine("       Example exchange <url> <user> <password> <domain> [folder]");
					return 1;
			}
		}
	}

	/// <summary> A request payload whose body is one message element </summary>
	internal class MessageRequest : RequestPayload
	{
		public string Sender, Receiver, Text;

		/// <summary>
		/// Every request gets a new TransportGuid; Application is always "example".
		/// </summary>
		protected override Header CreateHeader()
		{
			return new Header { Sender = Sender, Receiver = Receiver, Application = "example", TransportGuid = Guid.NewGuid() };
		}

		protected override void CreateBody(XmlWriter writer)
		{
			writer.WriteElementString("message", Text);
		}
	}

	internal class MessageResponse : ResponseWithEnvelopePayload
	{
		public string Text;

		protected override void ProcessBody(XmlReader reader)
		{
			// ReadElementString requires the reader to stand on a message element with only text
			// inside, and throws otherwise.
			Text = reader.ReadElementString("message");
		}
	}
}
