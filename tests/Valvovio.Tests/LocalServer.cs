using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Valvovio.Tests
{
	/// <summary> A server from Debian's packages (python3-pyftpdlib, python3-aiosmtpd, http.server) run on 127.0.0.1 for one test </summary>
	internal sealed class LocalServer : IDisposable
	{
		private readonly Process process;

		public int Port { get; private set; }

		private LocalServer(int port, string arguments)
		{
			Port = port;
			process = Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using (TcpClient client = new TcpClient("127.0.0.1", port))
					{
						return;
					}
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			Dispose();
			throw new InvalidOperationException("no server on port " + port + ": " + process.StandardError.ReadToEnd());
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public static LocalServer Ftp(string root, string user, string password)
		{
			int port = FreePort();
			return new LocalServer(port, string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\" -u {2} -P {3}", port, root, user, password));
		}

		/// <summary> An SMTP server that keeps each mail it receives as a file in the maildir; with a certificate it speaks SMTPS </summary>
		public static LocalServer Smtp(int port, string maildir, string certificate = null, string key = null)
		{
			string tls = certificate != null ? string.Format(" --smtpscert \"{0}\" --smtpskey \"{1}\"", certificate, key) : string.Empty;
			return new LocalServer(port, string.Format("-m aiosmtpd -n -c aiosmtpd.handlers.Mailbox -l 127.0.0.1:{0}{1} \"{2}\"", port, tls, maildir));
		}

		/// <summary> A server of a few lines of Python </summary>
		public static LocalServer Python(int port, string script)
		{
			return new LocalServer(port, "-c \"" + script + "\"");
		}

		public static LocalServer Http(string root, int port = 0)
		{
			port = port != 0 ? port : FreePort();
			return new LocalServer(port, string.Format("-m http.server {0} --bind 127.0.0.1 --directory \"{1}\"", port, root));
		}

		/// <summary> The Ralnolix stand-in, stubs/ralnolix/ralnolix_server.py </summary>
		public static LocalServer Ralnolix()
		{
			int port = FreePort();
			return new LocalServer(port, string.Format("\"{0}\" {1}", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ralnolix_server.py"), port));
		}

		/// <summary> The Exchange stand-in, stubs/exchange/exchange_server.py, with the mailbox of a JSON file </summary>
		public static LocalServer Exchange(string mailbox)
		{
			int port = FreePort();
			return new LocalServer(port, string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "exchange_server.py"), port, mailbox));
		}

		public void Dispose()
		{
			if (!process.HasExited)
			{
				process.Kill();
				process.WaitForExit();
			}
			process.Dispose();
		}
	}
}
