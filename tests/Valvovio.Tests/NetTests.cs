using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Valvovio.Diagnostics;
using Valvovio.Mips.Xml.Config;
using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Mips.Xml.Config.Transfers;
using Valvovio.Mips.Xml.Config.Validation;
using Valvovio.Net.Ftp;
using Xunit;

namespace Valvovio.Tests
{
	/// <summary> Connection tests, the e-mail logger and the FTP client against servers started on 127.0.0.1 </summary>
	public class NetTests : IDisposable
	{
		/// <summary>
		/// A random name under the temp path, so the mail, certificate and FTP files of one test
		/// never meet those of another.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public NetTests()
		{
			// The three maildir subfolders are created before any test starts a server on
			// folder/mail; Mails reads only the new one.
			foreach (string maildir in new[] { "tmp", "new", "cur" })
			{
				Directory.CreateDirectory(Path.Combine(folder, "mail", maildir));
			}
		}

		public void Dispose()
		{
			// Recursive, so the keys, certificates, mails and uploaded files all go with the
			// folder.
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Starts the program without the shell, with both output streams redirected, and returns
		/// stdout followed by stderr.
		/// </summary>
		private static string Run(string program, string arguments)
		{
			using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
			{
				// Both streams are read to their end before waiting, so the text is complete when
				// the exit code is checked.
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				// The captured output becomes the assert message, so a failing openssl or
				// cert-sync call shows its own error text.
				Assert.True(process.ExitCode == 0, output);
				return output;
			}
		}

		/// <summary> The mails the SMTP server kept, as text with their headers </summary>
		private string[] Mails()
		{
			// Each file in mail/new is one stored mail, read whole with its headers; callers that
			// expect one mail use Single on the result.
			return Directory.GetFiles(Path.Combine(folder, "mail", "new")).Select(File.ReadAllText).ToArray();
		}

		/// <summary>
		/// Checks SMTP on 25 and SMTPS on 465 while both run and again after both stop, then HTTP
		/// and FTP on free ports.
		/// </summary>
		[Fact]
		public void ConnectionTestsReachTheLocalServersAndReportTheOnesThatDoNotAnswer()
		{
			// SMTPS needs a certificate that Mono trusts: a CA of this test's own, trusted for this user while the test runs
			Run("openssl", string.Format("req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=TestCA -keyout \"{0}/ca.key\" -out \"{0}/ca.pem\"", folder));
			// A server key and signing request whose common name is the address the checks connect
			// to.
			Run("openssl", string.Format("req -newkey rsa:2048 -nodes -subj /CN=127.0.0.1 -keyout \"{0}/smtp.key\" -out \"{0}/smtp.csr\"", folder));
			File.WriteAllText(Path.Combine(folder, "san.cnf"), "subjectAltName=IP:127.0.0.1\n");
			Run("openssl", string.Format("x509 -req -days 2 -in \"{0}/smtp.csr\" -CA \"{0}/ca.pem\" -CAkey \"{0}/ca.key\" -CAcreateserial -extfile \"{0}/san.cnf\" -out \"{0}/smtp.pem\"", folder));
			// The file that cert-sync --user writes for the CA: the user's .mono/new-certs/Trust
			// folder, named by openssl's subject hash plus .0. It is worked out before syncing so
			// that finally can remove that one file.
			string trusted = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust", Run("openssl", string.Format("x509 -noout -subject_hash -in \"{0}/ca.pem\"", folder)).Trim() + ".0");
			// Puts the test CA in the user's trust store, so the TLS handshake on 465 accepts the
			// server certificate.
			Run("cert-sync", string.Format("--quiet --user \"{0}/ca.pem\"", folder));
			string message;
			try
			{
				// Both servers write into the same maildir; only the second gets the certificate
				// and key, so it speaks TLS on 465.
				using (LocalServer smtp = LocalServer.Smtp(25, Path.Combine(folder, "mail")))
				using (LocalServer smtps = LocalServer.Smtp(465, Path.Combine(folder, "mail"), Path.Combine(folder, "smtp.pem"), Path.Combine(folder, "smtp.key")))
				{
					Assert.True(ConnectionUtility.IsSMTPConnected("127.0.0.1", out message), message);
					Assert.True(ConnectionUtility.IsSMTPsecureConnected("127.0.0.1", out message), message);
					// The combined check passes here only because both ports answer.
					Assert.True(ConnectionUtility.IsBothSmtpConnected("127.0.0.1", out message), message);
				}
			}
			finally
			{
				// Deleting in finally takes the CA out of the user's store even when an assert
				// above throws.
				File.Delete(trusted);
			}
			// With both servers disposed no port answers, and the message is expected to begin
			// with the plain SMTP check's failure.
			Assert.False(ConnectionUtility.IsBothSmtpConnected("127.0.0.1", out message));
			Assert.StartsWith("smtp: ", message);

			using (LocalServer http = LocalServer.Http(folder))
			using (LocalServer ftp = LocalServer.Ftp(folder, "user", "secret"))
			{
				Assert.True(ConnectionUtility.IsHttpConnected("http://127.0.0.1:" + http.Port + "/", out message), message);
				// The HTTP server does answer, but for a path that is not in its folder, so the
				// failure is a protocol error rather than a failed connection.
				Assert.False(ConnectionUtility.IsHttpConnected("http://127.0.0.1:" + http.Port + "/missing", out message));
				Assert.Contains("ProtocolError", message);
				// The server accepts only user/secret, so the wrong password on the same port must
				// report failure.
				Assert.True(ConnectionUtility.isFTPConnected("127.0.0.1", ftp.Port, "user", "secret", out message), message);
				Assert.False(ConnectionUtility.isFTPConnected("127.0.0.1", ftp.Port, "user", "wrong", out message));
			}
			// Only an ip: part is checked for in the host info.
			Assert.Contains("ip: ", ConnectionUtility.GetLocalHostInfo());
		}

		/// <summary>
		/// With DoConnectionTest set, the validator checks each enabled server. SMTP answers, so
		/// e-mail stays enabled. The transfer whose URL answers is kept, and the one pointing at a
		/// port with nothing listening is switched off and logged.
		/// </summary>
		[Fact]
		public void ValidationWithConnectionTestForcesOffTheTransfersWhoseServerDoesNotAnswer()
		{
			MipsXml mips = new MipsXml();
			mips.EmailSettings = new EmailSettings { Enabled = true, Sender = "mips@example.org", SmtpServer = "127.0.0.1" };
			mips.EmailSettings.Receivers.Add("admin@example.org");
			using (LocalServer smtp = LocalServer.Smtp(25, Path.Combine(folder, "mail")))
			using (LocalServer http = LocalServer.Http(folder))
			{
				string answering = "http://127.0.0.1:" + http.Port + "/";
				// FreePort gives a port that no server is started on, so this URL gets no answer.
				string silent = "http://127.0.0.1:" + LocalServer.FreePort() + "/";
				mips.Add(new FinvoiceXmlTransfer { Title = "answers", Enabled = true, Directory = folder, ServerUrl = answering, FinvoiceIdentifier = "FI1" });
				mips.Add(new FinvoiceXmlTransfer { Title = "silent", Enabled = true, Directory = folder, ServerUrl = silent, FinvoiceIdentifier = "FI2" });
				// The change log is read right after construction, with no other call on the
				// validator.
				using (Validator validator = new Validator(mips, new ValidatorSettings { DoConnectionTest = true }))
				{
					string log = string.Join("\n", validator.getChangesLog);
					Assert.DoesNotContain("SMTP Server", log);
					// Log entries name the URL, so the answering URL must be absent while the
					// silent one appears with the connect error.
					Assert.DoesNotContain("'ServerlUrl' = " + answering, log);
					Assert.Contains("Can´t connect 'ServerlUrl' = " + silent, log);
				}
			}
			// Checked after the servers are gone: the validator changed the MipsXml objects
			// themselves, and Finvoices keeps their order, answers then silent.
			Assert.True(mips.EmailSettings.Enabled);
			Assert.Equal(new[] { true, false }, mips.Finvoices.Cast<TransferBase>().Select(t => t.Enabled));
		}

		/// <summary>
		/// Two log calls, at Info and then Error, must give exactly one mail, with the Error level
		/// in its subject and the error text in its body.
		/// </summary>
		[Fact]
		public void EmailLoggerOfAMipsXmlFileMailsTheChosenLevelsToTheReceivers()
		{
			MipsXml mips = new MipsXml();
			mips.EmailSettings = new EmailSettings { Sender = "mips@example.org", Subject = "MIPS", SmtpServer = "127.0.0.1" };
			mips.EmailSettings.Receivers.Add("admin@example.org");
			mips.EmailSettings.Receivers.Add("ops@example.org");
			using (LocalServer smtp = LocalServer.Smtp(25, Path.Combine(folder, "mail")))
			{
				EmailLogger logger = mips.GetEmailLogger();
				logger.Log("started", LogLevels.Info);
				logger.Log("transfer failed", LogLevels.Error);
			}
			// Single fails the test unless exactly one file was stored for the two log calls.
			string mail = Mails().Single();
			Assert.Contains("From: mips@example.org", mail);
			// Both receivers share one To header, comma separated, in the order they were added.
			Assert.Contains("To: admin@example.org, ops@example.org", mail);
			Assert.Contains("Subject: MIPS - Error", mail);
			// The body starts after the first empty line, found as "\n\n" in the stored file.
			string body = mail.Substring(mail.IndexOf("\n\n", StringComparison.Ordinal) + 2);
			// If the client sent the body base64-encoded, it is decoded as UTF-8 before the text
			// checks.
			if (mail.Contains("Content-Transfer-Encoding: base64"))
			{
				body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Trim()));
			}
			Assert.Contains("Error occured while processing files, details:", body);
			Assert.Contains("transfer failed", body);
		}

		/// <summary>
		/// Walks one FTP session through listing, directory changes, binary and ASCII transfers
		/// with resumed parts, renaming and removal. The session's root is the test folder.
		/// </summary>
		[Fact]
		public void FtpClientListsMakesChangesAndRemovesDirectoriesAndTransfersFiles()
		{
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
			File.WriteAllText(Path.Combine(folder, "old.txt"), "old");
			// A fixed modification time for the listing check below, which expects only its date,
			// 2020-01-15 at midnight, back.
			File.SetLastWriteTimeUtc(Path.Combine(folder, "old.txt"), new DateTime(2020, 1, 15, 12, 0, 0));
			// 20000 bytes cycling through 0 to 255, so a shifted or dropped byte changes the
			// content.
			byte[] data = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray();
			using (LocalServer ftp = LocalServer.Ftp(folder, "user", "secret"))
			using (FtpClient client = new FtpExportTransfer { FtpServer = "127.0.0.1", FtpPort = ftp.Port, FtpUser = "user", FtpPassword = "secret" }.CreateFtpClient())
			{
				client.Connect();
				// After login the server's root, the test folder, is reported as /.
				Assert.Equal("/", client.WorkingDirectory());
				Assert.Contains(client.Directories.Cast<FtpItem>(), item => item.Name == "sub");
				Assert.Contains(client.Files.Cast<FtpItem>(), item => item.Name == "a.txt");
				// The 12:00 written to the file is not in the parsed time; only the date is
				// compared.
				Assert.Contains(client.Files.Cast<FtpItem>(), item => item.Name == "old.txt" && item.Time == new DateTime(2020, 1, 15));

				client.MakeDirectory("new");
				client.ChangeDirectory("new");
				Assert.Equal("/new", client.WorkingDirectory());

				client.BinaryMode = true;
				// First 5000 bytes, then the whole stream with true; whatever that flag does, the
				// file on disk must end as all 20000 bytes.
				client.Upload("data.bin", new MemoryStream(data, 0, 5000));
				client.Upload("data.bin", new MemoryStream(data), true);
				Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "new", "data.bin")));
				// part already holds the first 8000 bytes and sits at position 8000. Download with
				// true must therefore continue from there, because fetching the whole file again
				// would leave 28000 bytes and fail the check.
				MemoryStream part = new MemoryStream();
				part.Write(data, 0, 8000);
				client.Download("data.bin", part, true);
				Assert.Equal(data, part.ToArray());

				// ASCII mode: CRLF sent by the client is stored as LF by this server, and LF comes
				// back as CRLF on download.
				client.BinaryMode = false;
				client.Upload("text.txt", new MemoryStream(Encoding.ASCII.GetBytes("one\r\ntwo\r\n")));
				Assert.Equal("one\ntwo\n", File.ReadAllText(Path.Combine(folder, "new", "text.txt")));
				MemoryStream text = new MemoryStream();
				client.Download("text.txt", text);
				Assert.Equal("one\r\ntwo\r\n", Encoding.ASCII.GetString(text.ToArray()));

				client.RenameFile("text.txt", "renamed.txt");
				client.RemoveFile("data.bin");
				// Files is read after RebuildDirectoryAndFileList, so it reflects the rename and
				// the removal.
				client.RebuildDirectoryAndFileList();
				Assert.Equal(new[] { "renamed.txt" }, client.Files.Cast<FtpItem>().Select(item => item.Name));

				client.RemoveFile("renamed.txt");
				client.ChangeDirectory("..");
				// The directory is emptied and left with .. before it is removed.
				client.RemoveDirectory("new");
				Assert.False(Directory.Exists(Path.Combine(folder, "new")));
			}
		}

		/// <summary> An FTP server (format argument: its port) that logs anyone in and answers a finished RETR or STOR with 451 </summary>
		private const string FailingTransfers = @"
import socket
s = socket.create_server(('127.0.0.1', {0}))
while True:
    c = s.accept()[0]
    c.sendall(b'220 ready\r\n')
    for line in c.makefile('rb'):
        verb = (line.split() or [b''])[0].upper()
        if verb == b'PASV':
            d = socket.create_server(('127.0.0.1', 0))
            c.sendall(b'227 Entering Passive Mode (127,0,0,1,%d,%d)\r\n' % divmod(d.getsockname()[1], 256))
        elif verb in (b'RETR', b'STOR'):
            c.sendall(b'150 Opening data connection\r\n')
            x = d.accept()[0]
            while verb == b'STOR' and x.recv(4096):
                pass
            x.close()
            c.sendall(b'451 Local error in processing\r\n')
        else:
            c.sendall({{b'USER': b'331 Password required\r\n', b'PASS': b'230 Logged in\r\n', b'SYST': b'215 UNIX Type: L8\r\n'}}.get(verb, b'200 OK\r\n'))
";

		/// <summary>
		/// A real server covers a wrong password and a missing file. Two Python servers cover a
		/// failing final reply to a transfer and a greeting cut off by a hang-up.
		/// </summary>
		[Fact]
		public void FtpClientRaisesItsExceptionsForAWrongPasswordAMissingFileAFailedTransferAndAHangUp()
		{
			using (LocalServer ftp = LocalServer.Ftp(folder, "user", "secret"))
			{
				using (FtpClient client = new FtpClient("127.0.0.1", ftp.Port, "user", "wrong"))
				{
					// The server's 530 reply stands at the start of the exception message.
					Assert.StartsWith("530", Assert.Throws<FtpConnectionException>(() => client.Connect()).Message);
				}
				using (FtpClient client = new FtpClient("127.0.0.1", ftp.Port, "user", "secret"))
				{
					client.Connect();
					// Any FtpException subtype is accepted for a file that does not exist.
					Assert.ThrowsAny<FtpException>(() => client.Download("missing.txt", new MemoryStream()));
				}
			}

			// a server whose final reply to each transfer is an error
			int port = LocalServer.FreePort();
			// string.Format puts the port in; the doubled braces of the script come out as the
			// single braces of its dict literal. The server answers 150, runs the data connection,
			// then replies 451, which must reach the caller as FtpCommandException.
			using (LocalServer.Python(port, string.Format(FailingTransfers, port)))
			using (FtpClient client = new FtpClient("127.0.0.1", port, "user", "secret"))
			{
				client.Connect();
				Assert.StartsWith("451", Assert.Throws<FtpCommandException>(() => client.Download("a.txt", new MemoryStream())).Message);
				Assert.StartsWith("451", Assert.Throws<FtpCommandException>(() => client.Upload("b.txt", new MemoryStream(new byte[] { 1, 2, 3 }))).Message);
			}

			// a server that hangs up in the middle of its greeting
			port = LocalServer.FreePort();
			// The greeting's first line is 220- (more lines follow), but the server closes right
			// after it, so Connect never gets the closing 220 line and must fail with
			// FtpConnectionException.
			using (LocalServer.Python(port, string.Format(@"import socket; s = socket.create_server(('127.0.0.1', {0})); [(c.sendall(b'220-welcome\r\n'), c.close()) for c in iter(lambda: s.accept()[0], None)]", port)))
			using (FtpClient client = new FtpClient("127.0.0.1", port, "user", "secret"))
			{
				Assert.Throws<FtpConnectionException>(() => client.Connect());
			}
		}

		/// <summary>
		/// A listing time with month, day and clock but no year is placed so that it is not in the
		/// future.
		/// </summary>
		[Fact]
		public void ListingTimesWithoutAYearAreOfTheLastTwelveMonths()
		{
			// Two days ahead: if today were 10 March of year Y, the stamp reads Mar 12 and the
			// parsed year must be Y-1.
			DateTime ahead = DateTime.Now.AddDays(2);
			// The invariant culture gives English month abbreviations, as a Unix listing has them.
			string stamp = ahead.ToString("MMM dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
			Assert.Equal(ahead.Year - 1, new FtpFile("-rw-r--r-- 1 owner group 5 " + stamp + " a.txt").Time.Year);
			Assert.Equal(ahead.Year - 1, new FtpDirectory("drwxr-xr-x 2 owner group 4096 " + stamp + " sub").Time.Year);
		}
	}
}
