/*
 * Keeps one FTP control connection and at most one data connection to a remote server. Connect
 * opens the control socket, reads the greeting, logs in with USER and PASS and asks SYST for the
 * system type. SendCommand calls Connect first, writes one command line, and then ReadResponse
 * stores the reply code and text that callers read through ResponseCode and ResponseString. A
 * listing runs in this order: OpenDataSocket, the LIST command, ConnectDataSocket, a read of the
 * data socket until the server closes it, CloseDataSocket, and one more ReadResponse for the final
 * reply. Most failures disconnect the control socket before throwing.
 */
namespace Valvovio.Net.Ftp
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The debugger steps over the members of this class instead of into them.
    /// </summary>
    [DebuggerStepThrough()]
    internal class FtpSocketManager : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) so the sockets are closed at most once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Connect fills this with the reply to the login commands, not the server's first
        /// greeting, so it stays empty until a login succeeds.
        /// </summary>
        private string _welcomeMessage = string.Empty;

        /// <summary>
        /// Holds the current detected system type of the of the remote host
        /// </summary>
        private FtpSystemType _systemType;

        /// <summary>
        /// Holds the code returned with the last response
        /// </summary>
        private FtpResponseCode _responseCode;

        /// <summary>
        /// Holds the full string of the last response
        /// </summary>
        private string _responseString;

        /// <summary>
        /// Text received after the last reply read, such as a second reply that arrived with it
        /// </summary>
        private string _unread = string.Empty;

        /// <summary>
        /// Holds the IP or hostname of the remote that the main control socket is connected to or
        /// is in the process of trying to connect to
        /// </summary>
        private string _server = string.Empty;

        /// <summary>
        /// Username to use to authenticate with
        /// </summary>
        private string _username = string.Empty;

        /// <summary>
        /// Password to use to authenticate with
        /// </summary>
        private string _password = string.Empty;

        /// <summary>
        /// Port number to use for the initial connection
        /// </summary>
        private int _port = 21;

        /// <summary>
        /// Read/Write timeout used for both reading responses and writing commands to the
        /// remote server
        /// </summary>
        private int _timeout = 10000;

        /// <summary>
        /// true is a passive mode data connection should be used, false otherwise. Active mode
        /// instructs the remote server to initiate the connection to the local client on a port
        /// that it (the local client) will be listening on.
        /// </summary>
        private bool _passiveMode = true;

        /// <summary>
        /// The socket used for maintaining the connection to the remote host
        /// </summary>
        private Socket _mainSocket;

        /// <summary>
        /// The socket used for listening for the connection from the remote during
        /// an active mode data transfer
        /// </summary>
        private Socket _listeningSocket;

        /// <summary>
        /// The socket used for connecting to the remote during a passive mode
        /// transfer, or the socket used for accepting the connection from the
        /// remote for an active mode transfer.
        /// </summary>
        private Socket _dataSocket;

        /// <summary>
        /// The IP address and port number of the remote that the maintenance
        /// connection is connected to
        /// </summary>
        private IPEndPoint _mainIPEndPoint;

        /// <summary>
        /// The IP address and port number of the remote for which the data
        /// connection has been setup
        /// </summary>
        private IPEndPoint _dataIPEndPoint;

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpSocketManager"/> class
        /// and sets the properties for the required connection to setup
        /// </summary>
        /// <param name="server">The server</param>
        /// <param name="port">The port</param>
        /// <param name="userName">The username</param>
        /// <param name="password">The password</param>
        internal FtpSocketManager(string server, int port, string userName, string password)
        {
            // Only the password may be empty; server and userName must hold text, and any port
            // from 0 to 65535 is accepted.
            if (string.IsNullOrEmpty(server))
            {
                throw new ArgumentNullException(nameof(server));
            }

            if (port < 0 || port > 65535)
            {
                throw new ArgumentOutOfRangeException(nameof(port));
            }

            if (string.IsNullOrEmpty(userName))
            {
                throw new ArgumentNullException(nameof(userName));
            }

            if (password is null)
            {
                throw new ArgumentNullException(nameof(password));
            }

            _server = server;
            _port = port;
            _username = userName;
            _password = password;
        }

        /// <summary>
        /// Gets the verbose response provided by the remote host for the last command executed
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public string ResponseString => _responseString ?? string.Empty;

        /// <summary>
        /// Gets the response code from the remote server for the last command executed
        /// </summary>
        public FtpResponseCode ResponseCode => _responseCode;

        /// <summary>
        /// Gets the welcome message recieved from the remote when the connection was first established
        /// </summary>
        public string WelcomeMessage => _welcomeMessage ?? string.Empty;

        /// <summary>
        /// Gets the parsed system type from the response of the remote server.
        /// </summary>
        public FtpSystemType SystemType => _systemType;

        /// <summary>
        /// Gets or sets a value indicating whether passive mode should be used for data transfers
        /// </summary>
        public bool PassiveMode
        {
            get => _passiveMode;
            // This is read only when OpenDataSocket runs, so a change applies to the next data
            // connection and not to one already open.
            set => _passiveMode = value;
        }

        /// <summary>
        /// Gets a value indicating whether the uri is connected to the remote host
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // Connect returns at once when the control socket is already connected; otherwise
                // it connects and logs in, and it throws on failure. So this property returns true
                // whenever it returns at all, and reading it may do network work.
                Connect();
                return true;
            }
        }

        /// <summary>
        /// Gets the active data socket, only used internally for listing removal
        /// </summary>
        public Socket DataSocket => _dataSocket;

        /// <summary>
        /// Connects and authenticates with the remote host
        /// </summary>
        public void Connect()
        {
            // Socket.Connected reflects the last socket operation; this check lets the nested
            // Connect calls made by SendCommand return without reconnecting.
            if (_mainSocket is not null && _mainSocket.Connected)
            {
                return;
            }

            _mainSocket?.Close();
            _mainSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            _unread = string.Empty;

            _mainIPEndPoint = new IPEndPoint(this.ServerAddress(), _port);

            // Only the receive timeout is set, so each Receive in ReadResponse waits at most
            // _timeout milliseconds (10000 by default) before the socket throws.
            _mainSocket.ReceiveTimeout = _timeout;
            _mainSocket.Connect(_mainIPEndPoint);

            // This reads the greeting the server sends on connect, which must come before USER.
            // The nested Connect inside each SendCommand returns early because the socket is
            // already connected by this point.
            this.ReadResponse();
            if (this.ResponseCode != FtpResponseCode.ReadyForNewUser)
            {
                string refused = _responseString;
                this.Disconnect();
                throw new FtpConnectionException(refused);
            }
            else
            {
                // USER alone may log the user in. PASS is sent only when the server asks for a
                // password, and either way the last reply must be UserLoggedIn.
                this.SendCommand("USER " + _username);
                if (this.ResponseCode == FtpResponseCode.UserOkNeedPassword)
                {
                    this.SendCommand("PASS " + _password);
                }

                if (this.ResponseCode != FtpResponseCode.UserLoggedIn)
                {
                    string refused = _responseString;
                    this.Disconnect();
                    throw new FtpConnectionException(refused);
                }
                else
                {
                    // The reply text of the successful login becomes WelcomeMessage.
                    _welcomeMessage = this.ResponseString;
                }
            }

            // SYST runs after every fresh login; any reply code other than NameSystemType leaves
            // the type Unknown.
            this.SendCommand("SYST");
            switch (this.ResponseCode)
            {
                case FtpResponseCode.NameSystemType:
                    _systemType = ParseSystemType(this.ResponseString);
                    break;

                default:
                    _systemType = FtpSystemType.Unknown;
                    break;
            }
        }

        /// <summary>
        /// Disconnects the uri from the remote host, closing all sockets
        /// </summary>
        public void Disconnect()
        {
            // The data socket is closed first. QUIT is then sent and its reply read only while the
            // control socket still reports connected, and the socket is closed and dropped either
            // way so the next Connect builds a new socket.
            this.CloseDataSocket();
            if (_mainSocket is not null)
            {
                if (_mainSocket.Connected)
                {
                    this.SendCommand("QUIT");
                }

                _mainSocket.Close();
                _mainSocket = null;
            }

            _mainIPEndPoint = null;
        }

        /// <summary>
        /// Opens the data connection in either passive or active mode
        /// </summary>
        public void OpenDataSocket()
        {
            // True picks PASV and false picks PORT. Connect runs first because both paths need the
            // control socket, and the active path reads its local address.
            this.Connect();

            if (_passiveMode)
            {
                this.OpenDataSocketPassive();
            }
            else
            {
                this.OpenDataSocketActive();
            }
        }

        /// <summary>
        /// The address of the server for the control and data sockets: a literal address is used
        /// as given; otherwise the name is resolved by DNS and the first IPv4 address in the list
        /// is taken, as the sockets are IPv4.
        /// </summary>
        private IPAddress ServerAddress()
        {
            if (!IPAddress.TryParse(_server, out IPAddress ip))
            {
                ip = Array.Find(Dns.GetHostEntry(_server).AddressList, address => address.AddressFamily == AddressFamily.InterNetwork);
            }

            return ip;
        }

        /// <summary>
        /// Parses the system type from the response of the remote host
        /// </summary>
        private static FtpSystemType ParseSystemType(string unparsedSystemType)
        {
            if (unparsedSystemType is null)
            {
                throw new ArgumentNullException(nameof(unparsedSystemType));
            }

            // The match is a case-insensitive substring search with unix tested before windows. A
            // reply such as "215 UNIX Type: L8" gives Unix, and a reply containing both words also
            // gives Unix.
            if (unparsedSystemType.IndexOf("unix", StringComparison.OrdinalIgnoreCase) > -1)
            {
                return FtpSystemType.Unix;
            }

            if (unparsedSystemType.IndexOf("windows", StringComparison.OrdinalIgnoreCase) > -1)
            {
                return FtpSystemType.Windows;
            }

            return FtpSystemType.Unknown;
        }

        /// <summary>
        /// Opens a data connection to the remote host to be used for data transfers
        /// </summary>
        private void OpenDataSocketPassive()
        {
            // The reply to PASV must be EnteringPassiveMode and must hold six comma-separated
            // numbers in parentheses, such as "227 Entering Passive Mode (10,0,0,1,19,137)".
            // Either failure disconnects before throwing.
            this.SendCommand("PASV");

            if (this.ResponseCode != FtpResponseCode.EnteringPassiveMode)
            {
                string refused = _responseString;
                this.Disconnect();
                throw new FtpDataSocketException(refused);
            }

            // Parse out the IP address and pot number to connect the data socket to.
            if (!Regex.Match(this.ResponseString, @"^227(.*)\(\d{1,3},\d{1,3},\d{1,3},\d{1,3},\d{1,3},\d{1,3}\).*$").Success)
            {
                this.Disconnect();
                throw new FtpResponseException(string.Format(CultureInfo.InvariantCulture, "MalformedPasvResponse", _responseString));
            }

            // The text between the first "(" and the first ")" is cut out: startIndex points just
            // past "(" and stopIndex is the length up to ")".
            int startIndex = this.ResponseString.IndexOf("(", StringComparison.OrdinalIgnoreCase) + 1;
            int stopIndex = this.ResponseString.IndexOf(")", StringComparison.OrdinalIgnoreCase) - startIndex;
            string dataLine = this.ResponseString.Substring(startIndex, stopIndex);
            var octets = dataLine.Split(',');

            if (octets.Length < 6)
            {
                this.Disconnect();
                throw new FtpResponseException(string.Format(CultureInfo.InvariantCulture, "MalformedPasvResponse", _responseString));
            }

            // Only the last two numbers are used: the port is the fifth number times 256 plus the
            // sixth, so 19,137 gives 19 << 8 = 4864, plus 137 = 5001. The four address numbers are
            // not used; the data socket connects to the same server name as the control
            // connection.
            int dataPort = int.Parse(octets[4], CultureInfo.InvariantCulture) << 8;
            dataPort += int.Parse(octets[5], CultureInfo.InvariantCulture);

            try
            {
                // Any earlier data socket is closed first, so only one data connection is held at
                // a time.
                this.CloseDataSocket();

                // Activially connect the data socket to the remote host
                _dataSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                _dataIPEndPoint = new IPEndPoint(this.ServerAddress(), dataPort);
                _dataSocket.Connect(_dataIPEndPoint);
            }
            catch (SocketException ex)
            {
                // Socket errors, including a failed DNS lookup, are wrapped in
                // FtpDataSocketException with the original as the inner exception.
                throw new FtpDataSocketException("FailedToConnectForDataTransfer", ex);
            }
        }

        /// <summary>
        /// Opens the data connection in active mode
        /// </summary>
        private void OpenDataSocketActive()
        {
            try
            {
                this.CloseDataSocket();

                // The listener binds to the local address of the control socket. Port 0 lets the
                // system choose a free port, which is read back on the next lines.
                var ip = ((IPEndPoint)_mainSocket.LocalEndPoint).Address;
                _listeningSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                _listeningSocket.Bind(new IPEndPoint(ip, 0));
                int port = ((IPEndPoint)_listeningSocket.LocalEndPoint).Port;

                // A backlog of one is enough because only the server's single data connection is
                // accepted.
                _listeningSocket.Listen(1);

                string command = string.Format(CultureInfo.InvariantCulture, "PORT {0},{1},{2}", ip.ToString().Replace('.', ','), port / 256, port % 256);

                this.SendCommand(command);

                if (this.ResponseCode != FtpResponseCode.CommandOk)
                {
                    string refused = this.ResponseString;
                    this.Disconnect();
                    throw new FtpDataSocketException(refused);
                }
            }
            catch (Exception ex)
            {
                // Every exception here is wrapped again in a new FtpDataSocketException, including
                // the one thrown just above for a refused PORT.
                throw new FtpDataSocketException("FailedToConnectForDataTransfer", ex);
            }
        }

        /// <summary>
        /// Opens a data connection to the remote host to be used for data transfers
        /// </summary>
        public void ConnectDataSocket()
        {
            // After a passive open the data socket already exists, so this returns at once; only
            // the active path reaches Accept.
            if (_dataSocket is not null)
            {
                return;
            }

            try
            {
                // Activially accept the data connection from the remote host
                _dataSocket = _listeningSocket.Accept();
                _listeningSocket.Close();
                _listeningSocket = null;
            }
            catch (SocketException ex)
            {
                throw new FtpDataSocketException("Winsock error", ex);
            }
            catch (Exception ex)
            {
                throw new FtpDataSocketException("Failed to connect for data transfer", ex);
            }
        }

        /// <summary>
        /// Closes the uri's data socket
        /// </summary>
        public void CloseDataSocket()
        {
            if (_dataSocket is not null)
            {
                // The socket is closed and the reference and the endpoint are cleared whether or
                // not it was connected, so the next OpenDataSocket always creates a new socket.
                _dataSocket.Close();
                _dataSocket = null;
            }

            // An active-mode listener that accepted no connection is closed as well.
            _listeningSocket?.Close();
            _listeningSocket = null;

            _dataIPEndPoint = null;
        }

        /// <summary>
        /// Reads the response from the server
        /// </summary>
        public void ReadResponse()
        {
            // Reads from the control socket in 512-byte chunks and splits the text on CRLF,
            // keeping any partial line in response until more bytes arrive.
            int bytesReceived;
            var buffer = new byte[512];
            string response = _unread;
            int dataEndOfLinePosition;
            string data;
            var dataLines = new List<string>();

            // The reply is complete when its last line starts with three digits and a space,
            // which marks the final line of a reply. A multi-line reply such as "230-Welcome"
            // followed by "230 Logged in" keeps reading past the hyphenated lines.
            bool IsComplete() => dataLines.Count > 0 && Regex.IsMatch(dataLines[dataLines.Count - 1], @"^\d{3} .*$");

            do
            {
                dataEndOfLinePosition = response.IndexOf("\r\n", StringComparison.OrdinalIgnoreCase);
                if (dataEndOfLinePosition < 0)
                {
                    bytesReceived = _mainSocket.Receive(buffer, buffer.Length, SocketFlags.None);
                    if (bytesReceived == 0)
                    {
                        throw new FtpConnectionException("The server closed the connection before its reply was complete.");
                    }

                    response += Encoding.ASCII.GetString(buffer, 0, bytesReceived);
                    continue;
                }

                // Splitting stops at the final line, so a reply that arrived with this one is
                // left for the next read.
                while (dataEndOfLinePosition > -1 && !IsComplete())
                {
                    data = response.Substring(0, dataEndOfLinePosition);
                    dataLines.Add(data);

                    response = response.Substring(dataEndOfLinePosition + 2);
                    dataEndOfLinePosition = response.IndexOf("\r\n", StringComparison.OrdinalIgnoreCase);
                }
            }
            while (!IsComplete());

            _unread = response;

            // The code comes from the first three characters of the final line; if Enum.Parse
            // throws ArgumentException, the code is set to None.
            string responseCode = dataLines[dataLines.Count - 1].Substring(0, 3);
            try
            {
                _responseCode = (FtpResponseCode)Enum.Parse(typeof(FtpResponseCode), responseCode);
            }
            catch (ArgumentException)
            {
                _responseCode = FtpResponseCode.None;
            }

            // ResponseString holds every line of the reply joined with Environment.NewLine, not
            // only the final line.
            _responseString = string.Join(Environment.NewLine, dataLines.ToArray());
        }

        /// <summary>
        /// Sets the transfer mode to use when sending and receiving data on the uri's
        /// data connection
        /// </summary>
        /// <param name="binary">true to use binary transfer mode, false to use ascii transfer mode</param>
        public void SetBinaryMode(bool binary)
        {
            this.SendCommand("TYPE " + (binary ? "I" : "A"));
            FtpResponseCode[] expectedResponseCodes = { FtpResponseCode.RequestSuccessful, FtpResponseCode.CommandOk };

            if (Array.IndexOf(expectedResponseCodes, this.ResponseCode) == -1)
            {
                this.Disconnect();
                throw new FtpCommandException();
            }
        }

        /// <summary>
        /// Sends the specified FTP protocol comand to the remote host for processing
        /// </summary>
        /// <param name="command">The command to execute</param>
        public void SendCommand(string command)
        {
            // A null or empty command throws before any network work.
            if (string.IsNullOrEmpty(command))
            {
                throw new ArgumentNullException(nameof(command));
            }

            this.Connect();
            // CRLF, which the server expects, ends the command line. The text is encoded as ASCII,
            // so non-ASCII characters in a command or password are replaced.
            command += "\r\n";
            byte[] cmdBytes = Encoding.ASCII.GetBytes(command.ToCharArray());
            _mainSocket.Send(cmdBytes, cmdBytes.Length, SocketFlags.None);

            // Every command reads exactly one reply. A command that leads to two replies, such as
            // LIST, needs an extra ReadResponse from the caller.
            this.ReadResponse();
        }

        /// <summary>
        /// Returns a list of files and sub-directories of the uris current working path
        /// </summary>
        /// <returns>A list of file and sub-directrory paths</returns>
        public string[] GetDirectoryList() => this.GetDirectoryList(string.Empty);

        /// <summary>
        /// Gets a filtered list of the current directory
        /// </summary>
        /// <param name="filter">The file filter to list</param>
        /// <returns>A list of filtered paths</returns>
        internal string[] GetDirectoryList(string filter)
        {
            if (filter is null)
            {
                throw new ArgumentNullException(nameof(filter));
            }

            byte[] listBuffer = new byte[512];
            StringBuilder sb = new StringBuilder();

            // IsConnected connects and logs in when needed; connection failures surface as
            // exceptions from Connect.
            if (!this.IsConnected)
            {
                throw new FtpNoConnectionException();
            }

            // The data connection must be set up before LIST so the server has somewhere to send
            // the listing.
            this.OpenDataSocket();

            // Trim removes the trailing space when the filter is empty, so the command sent is
            // plain LIST.
            this.SendCommand(("LIST " + filter).Trim());

            int received;
            // The first reply must be DataConnectionAlreadyOpen or FileStatusOk, meaning the
            // transfer is starting. Anything else closes the data socket and throws, while the
            // control connection stays open.
            FtpResponseCode[] expectedResponseCodes = { FtpResponseCode.DataConnectionAlreadyOpen, FtpResponseCode.FileStatusOk };
            if (Array.IndexOf(expectedResponseCodes, this.ResponseCode) == -1)
            {
                this.CloseDataSocket();
                throw new FtpCommandException(this.ResponseString);
            }

            // In active mode this accepts the server's connection. The data is then read until
            // Receive returns 0, which happens when the server closes the data connection at the
            // end of the listing.
            this.ConnectDataSocket();
            do
            {
                received = this.DataSocket.Receive(listBuffer, listBuffer.Length, SocketFlags.None);
                sb.Append(Encoding.ASCII.GetString(listBuffer, 0, received));
            }
            while (received > 0);

            this.CloseDataSocket();
            // The second reply on the control socket reports how the transfer ended. It must be
            // read before the next command, or it would be taken as that command's reply.
            this.ReadResponse();

            // A RequestedActionNotTaken reply with a non-empty filter is taken as no match and
            // returns an empty array. Without a filter, or with any code other than
            // RequestSuccessful, this throws.
            if (this.ResponseCode == FtpResponseCode.RequestedActionNotTaken && filter.Length > 0)
            {
                sb.Length = 0;
            }
            else if (this.ResponseCode != FtpResponseCode.RequestSuccessful)
            {
                throw new FtpDataSocketException(this.ResponseString);
            }

            // Lines are split by turning CRLF into "|" and dropping empty entries, so "a\r\nb\r\n"
            // gives two entries and an empty listing gives an empty array.
            sb = sb.Replace("\r\n", "|");

            return sb.ToString().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }

        #region IDisposable Members
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> to release both managed and unmanaged resources;
        /// <b>false</b> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Closes whichever sockets exist without sending QUIT. The flag makes later calls do
            // nothing, and a call with disposing false closes nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_dataSocket != null)
                    {
                        _dataSocket.Close();
                    }

                    if (_listeningSocket != null)
                    {
                        _listeningSocket.Close();
                    }

                    if (_mainSocket != null)
                    {
                        _mainSocket.Close();
                    }
                }
            }

            _disposed = true;
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            // Take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary/>
        ~FtpSocketManager()
        {
            // Runs only if Dispose was never called, and passes false so no sockets are touched
            // from the finalizer.
            this.Dispose(false);
        }

        #endregion
    }
}
