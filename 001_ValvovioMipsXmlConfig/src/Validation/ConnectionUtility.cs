/*
 * Probes whether remote servers answer: SMTP on port 25 and on 465 with TLS, an HTTP URL, and an
 * FTP server. It can also list the local host's name and addresses. Each public probe returns a
 * bool and puts the failure text in an out parameter, catching exceptions around the network work.
 * The SMTP and FTP probes parse the first three characters of a server line as the reply code.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Net.Security;
using Valvovio.Net.Ftp;

namespace Valvovio.Mips.Xml.Config.Validation
{
	[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name="FullTrust")]
	public static class ConnectionUtility
	{
		#region public methods

		public static bool IsBothSmtpConnected(string serverUrl, out string smtpExceptionMessage)
		{
			smtpExceptionMessage = string.Empty;

			string smtpMessage = string.Empty;
			string smtpSSLMessage = string.Empty;

			// || short-circuits, so if plain SMTP succeeds the TLS probe never runs. The combined
			// text is built only when both fail, e.g. "smtp: <error>, smtp ssl: <error>". A part
			// is empty when its probe got a non-220 reply without an exception.
			if (IsSMTPConnected(serverUrl, out smtpMessage) ||
				IsSMTPsecureConnected(serverUrl, out smtpSSLMessage ))
			{
				return true;
			}

			smtpExceptionMessage = "smtp: "+smtpMessage + ", smtp ssl: " +smtpSSLMessage;

			return false;
		}

		public static bool IsSMTPConnected(string serverUrl, out string smtpMessage)
		{
			smtpMessage = string.Empty;
			bool smtpConnected = false;

			try
			{
				smtpConnected = isSMTPConnected(serverUrl, 25, false);

			}
			catch (Exception ex)
			{
				smtpMessage = ex.Message;
			}
		
			return smtpConnected;
		}

		public static bool IsSMTPsecureConnected(string serverUrl, out string smtpSSLMessage)
		{
			smtpSSLMessage = string.Empty;
			bool smtpSSLConnected = false;
			
			try
			{
				smtpSSLConnected = isSMTPConnected(serverUrl, 465, true);

			}
			catch (Exception ex)
			{
				smtpSSLMessage = ex.Message;
			}
			
			return smtpSSLConnected;
		}

		#endregion

		#region private methods

		private static bool isSMTPConnectedResponseCode(string line)
		{
			// A line shorter than three characters, or null when the server closes without
			// replying, throws here. The public wrapper's catch turns that into the message.
			// Example: "220 ready" gives true, "421 busy" gives false.
			string theReturnCode = line.Substring(0, 3);

			int returnCode = 0;
			if (Int32.TryParse(theReturnCode, out returnCode))
			{

				if (returnCode == 220)
				{
					return true;
				}
				return false;

			}

			return false;
		}

		private static bool isSMTPConnected(string serverUrl, int port, bool ssl)
		{
			bool smtpConnected = false;

			using (var client = new TcpClient())
			{

				client.Connect(serverUrl, port);

				if (ssl)
				{
					using (var networkStream = client.GetStream())
					{
						using (var sslStream = new SslStream(networkStream))
						{

							// TLS starts right after connecting, with serverUrl as the host name
							// the certificate is checked against.
							sslStream.AuthenticateAsClient(serverUrl);

							using (var writer = new StreamWriter(sslStream))
							using (var reader = new StreamReader(sslStream))
							{
								// A server's greeting, sent on connect, is normally the first line
								// waiting, so the line checked is usually that greeting rather
								// than the EHLO reply.
								writer.WriteLine("EHLO " + serverUrl);
								writer.Flush();

								smtpConnected = isSMTPConnectedResponseCode(reader.ReadLine());
							}
						}

					}
				}
				else
				{
					using (var networkStream = client.GetStream())
					{
						using (var writer = new StreamWriter(networkStream))
						using (var reader = new StreamReader(networkStream))
						{
							writer.WriteLine("EHLO " + serverUrl);
							writer.Flush();

							smtpConnected = isSMTPConnectedResponseCode(reader.ReadLine());
						}
					}
				}

			}

			return smtpConnected;
		}

		public static bool IsHttpConnected(string url, out string exceptionMessage)
		{
			HttpWebResponse res = null;
			
			exceptionMessage = string.Empty;
			bool isHttpConnected = false;

			try
			{
				// If the URL's scheme yields a non-HTTP request, this cast throws and the general
				// catch reports it.
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				res = (HttpWebResponse)req.GetResponse();

				if(res.StatusCode == HttpStatusCode.OK)
				{
					// This is the response code from an existing web server.
					isHttpConnected = true;
				}

			}
			catch (WebException we)
			{
				// This exception is thrown if the HTTP response code is not HttpStatusCode.OK.
				exceptionMessage = string.Format("WebException: The following error occured : {0}", we.Status.ToString());
			}
			catch (Exception ex)
			{
				exceptionMessage = ex.Message;

			}
			finally
			{
				if (res != null)
				{
					res.Close();
				}
			}

			return isHttpConnected;
		}

		public static string GetLocalHostInfo()
		{
			// Get Local Host Info
			string hostInfo = string.Empty;
			try
			{
				// Builds the host name, then one "ip: <address>" line per address, each ending in
				// a newline. Any failure is swallowed and the text built so far is returned.
				IPHostEntry he = Dns.GetHostEntry("");
				hostInfo = he.HostName;							

				hostInfo += System.Environment.NewLine;

				foreach(IPAddress addr in he.AddressList)
				{
					hostInfo += "ip: "+addr.ToString();
					hostInfo += System.Environment.NewLine;
				}
			}
			catch{}

			return hostInfo;
		}


		public static bool isFTPConnected(string ip, int port, string username, string password, out string errorMessage)
		{
			errorMessage = string.Empty;
			bool result = false;

			FtpClient ftp = null;
			try
			{
				// Success needs the welcome message's code to equal FtpResponseCode.UserLoggedIn.
				// On failure the error text is ex.ToString(), which includes the exception type
				// and stack trace.
				ftp = new FtpClient(ip, port, username, password);
				ftp.Connect();

				if(isFTPConnectedResponseCode(ftp.WelcomeMessage))
				{
					result = true;
				}
			}
			catch(Exception ex)
			{
				errorMessage = ex.ToString();
			}
			finally
			{
				if (ftp != null)
				{
					// Runs whenever the client was constructed, even if Connect threw.
					ftp.Disconnect();
				}
			}

			return result;
		}

		private static bool isFTPConnectedResponseCode(string line)
		{
			string theReturnCode = line.Substring(0, 3);

			int returnCode = 0;
			if (Int32.TryParse(theReturnCode, out returnCode))
			{

				if (returnCode == (int)FtpResponseCode.UserLoggedIn)
				{
					return true;
				}
				return false;

			}

			return false;
		}
		#endregion
	}
}
