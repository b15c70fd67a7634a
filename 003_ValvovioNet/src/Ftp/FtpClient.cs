/*
 * Client for one FTP server session that sends commands through an FtpSocketManager and checks
 * each reply code before going on. Connect must be called before any command, otherwise every
 * operation throws FtpNoConnectionException. Directory and file lists are cached from the server
 * listing and rebuilt after every command that changes the remote tree or the working directory.
 * Transfers follow one sequence: set the transfer type, optionally send REST, open the data
 * socket, send RETR or STOR, accept a preliminary reply, connect the data socket, stream the
 * bytes, close the data socket and read the final reply.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace Valvovio.Net.Ftp
{
    /// <summary>
    /// Represents an FTP client.
    /// </summary>
    public class FtpClient : IDisposable
    {
        // Private fields.
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _disposed = false;
        /// <summary>
        /// Owns the control and data connections; it is created in the constructor and disposed
        /// with the client.
        /// </summary>
        private FtpSocketManager _ftpSocketManager = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private FtpItemCollection _directories = null;
        /// <summary>
        /// Both caches start null and are filled together on the first access to Directories or
        /// Files.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private FtpItemCollection _files = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpClient"/> class on the default port.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public FtpClient(string server, string userName, string password)
            : this(server, 21, userName, password)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpClient"/> class.
        /// </summary>
        public FtpClient(string server, int port, string userName, string password)
        {
            // Check server.
            if (string.IsNullOrEmpty(server))
                throw new ArgumentNullException("server");

            // Check port.
            if (port < 0 || port > 65535)
                throw new ArgumentOutOfRangeException("port");

            // Check user name.
            if (string.IsNullOrEmpty(userName))
                throw new ArgumentNullException("userName");

            // Check password.
            if (password == null)
                throw new ArgumentNullException("password");

            // Create the socket.
            _ftpSocketManager = new FtpSocketManager(server, port, userName, password);
        }

        /// <summary>
        /// Opens the connection.
        /// </summary>
        public void Connect()
        {
            // Open connection.
            _ftpSocketManager.Connect();
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Disconnect()
        {
            // Close connection.
            _ftpSocketManager.Disconnect();
        }

        /// <summary>
        /// Gets the directories in the current directory.
        /// </summary>
        public FtpItemCollection Directories
        {
            // Lazy: the first read fetches a listing from the server, so it needs an open
            // connection, and later reads return the cached list until a command rebuilds it.
            get
            {
                if (_directories == null)
                    this.RebuildDirectoryAndFileList();

                return _directories;
            }
        }

        /// <summary>
        /// Gets the files in the current directory.
        /// </summary>
        public FtpItemCollection Files
        {
            get
            {
                // A rebuild fills both caches, so reading Files after Directories makes no second
                // listing request.
                if (_files == null)
                    this.RebuildDirectoryAndFileList();

                return _files;
            }
        }

        /// <summary>
        /// Rebuilds the directory and file lists from the server.
        /// </summary>
        public void RebuildDirectoryAndFileList()
        {
            // Get the list.
            string[] filenameList = _ftpSocketManager.GetDirectoryList();

            // Create directories if need be.
            if (_directories == null)
                _directories = new FtpItemCollection();
            else
                _directories.Clear();

            // Create files if need be.
            if (_files == null)
                _files = new FtpItemCollection();
            else
                _files.Clear();

            // Enumerate each line.
            foreach (string line in filenameList)
            {
                // Create ftp item and add to collection.
                FtpItem item;
                // The listing was fetched before the lists were cleared, so a failed request
                // leaves the old contents; clearing in place keeps collections already returned by
                // Directories and Files showing the new entries.
                try
                {
                    // Each line is first parsed as a file; FtpFile's constructor throws
                    // ArgumentException for a line it does not accept, and only then is the line
                    // tried as a directory.
                    item = new FtpFile(line);
                    _files.Add(item);
                }
                catch (ArgumentException)
                {
                    // Create ftp item and add it to collection.
                    try
                    {
                        item = new FtpDirectory(line);
                        // Lines that neither type accepts are dropped silently, so the two lists
                        // together may hold fewer entries than the listing had lines.
                        _directories.Add(item);
                    }
                    catch (ArgumentException)
                    { }
                }
            }
        }

        /// <summary>
        /// Defaults to binary; the value is sent to the server only at the start of each Download
        /// or Upload, so changing it affects the next transfer, not one in progress.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _binaryMode = true; 
        /// <summary>
        /// Gets or sets whether transfers use binary mode.
        /// </summary>
        public bool BinaryMode
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _binaryMode; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { _binaryMode = value; }
        }

        /// <summary>
        /// Gets or sets whether passive mode is used.
        /// </summary>
        public bool PassiveMode
        {
            // Stored by the socket manager rather than here, so it applies to every data
            // connection opened after it is set.
            get { return _ftpSocketManager.PassiveMode; }
            set { _ftpSocketManager.PassiveMode = value; }
        }

        /// <summary>
        /// Gets the server welcome message.
        /// </summary>
        public string WelcomeMessage
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _ftpSocketManager.WelcomeMessage; }
        }

        /// <summary>
        /// Gets the server system type.
        /// </summary>
        public FtpSystemType SystemType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _ftpSocketManager.SystemType; }
        }

        /// <summary>
        /// Changes the current directory
        /// </summary>
        /// <param name="path">The directory to change to.</param>
        public void ChangeDirectory(string path)
        {
            // parameter checking
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("path");

            // Checked before sending, so an unconnected client fails with FtpNoConnectionException
            // and no command is written.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // The path is sent verbatim after CWD; relative paths such as .. are resolved by the
            // server against its current directory.
            _ftpSocketManager.SendCommand("CWD " + path);

            // SendCommand leaves the reply in ResponseCode and ResponseString, which the switch
            // reads; every other command in this class relies on the same pair.
            switch (_ftpSocketManager.ResponseCode)
            {
                // On success the cached lists are refreshed, which costs one more listing over a
                // data connection.
                case FtpResponseCode.FileActionCompleted:
                    // refresh the directory and file&directory lists
                    RebuildDirectoryAndFileList();
                    break;
                // A refusal of the requested action is reported as a missing directory, carrying
                // the server's reply text.
                case FtpResponseCode.RequestedActionNotTaken:
                    throw new FtpDirectoryNotFoundException(_ftpSocketManager.ResponseString);
                // Any other reply becomes an FtpCommandException with the server text as its
                // message.
                default:
                    throw new FtpCommandException(_ftpSocketManager.ResponseString);
            }
        }

        /// <summary>
        /// Creates a directory.
        /// </summary>
        public void MakeDirectory(string directory)
        {
            // Check empty.
            if (string.IsNullOrEmpty(directory))
                throw new ArgumentNullException("directory");

            // Attempt create directory.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // Expected server response codes.
            FtpResponseCode[] expectedResponseCodes = new FtpResponseCode[]
                {
                    FtpResponseCode.PathCreated,
                    FtpResponseCode.FileActionCompleted
                };

            // Send request.
            _ftpSocketManager.SendCommand("MKD " + directory);

            // Check response.
            if (Array.IndexOf(expectedResponseCodes, _ftpSocketManager.ResponseCode) > -1)
                RebuildDirectoryAndFileList();
            else
                throw new FtpCommandException(_ftpSocketManager.ResponseString);
        }

        /// <summary>
        /// Removes a directory.
        /// </summary>
        public void RemoveDirectory(string directory)
        {
            // Attempt delete directory.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // Send request;
            _ftpSocketManager.SendCommand("RMD " + directory);

            // Check server response.
            if (_ftpSocketManager.ResponseCode == FtpResponseCode.FileActionCompleted)
                this.RebuildDirectoryAndFileList();
            else
                throw new FtpCommandException(_ftpSocketManager.ResponseString);
        }

        /// <summary>
        /// Gets the current working directory.
        /// </summary>
        public string WorkingDirectory()
        {
            // Check connection.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // Default value.
            string path = string.Empty;

            // Send command.
            _ftpSocketManager.SendCommand("PWD");

            // Check response.
            if (_ftpSocketManager.ResponseCode != FtpResponseCode.PathCreated)
                throw new FtpCommandException(_ftpSocketManager.ResponseString);

            // Get current directory.
            try
            {
                // Response usually comes back in the format "\PATH_NAME\" is current directory. Clean up to include just the path.
                path = _ftpSocketManager.ResponseString.Substring(
                    _ftpSocketManager.ResponseString.IndexOf("\"", 0, StringComparison.OrdinalIgnoreCase) + 1);
                // Worked example: for a reply of 257 "/pub/a""b" is current directory, the first
                // Substring keeps /pub/a""b" is current directory, this one cuts at the last quote
                // to /pub/a""b, and the Replace turns the doubled quote back into one, giving
                // /pub/a"b.
                path = path.Substring(0, path.LastIndexOf("\"", StringComparison.OrdinalIgnoreCase));
                path = path.Replace("\"\"", "\"");
            }
            catch (Exception e)
            {
                // A reply without quotes gives IndexOf -1, so the first cut keeps the whole text,
                // LastIndexOf then returns -1 and Substring throws; that and any other parsing
                // failure is wrapped in FtpResponseException with the original exception as inner.
                throw new FtpResponseException("UnhandledPwdResponse", e);
            }

            // Return path.
            return path;
        }

        /// <summary>
        /// Removes a file.
        /// </summary>
        public void RemoveFile(string fileName)
        {
            // Attempt delete file.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // Check file name.
            if (fileName == null)
                throw new ArgumentNullException("fileName");

            // Send request.
            _ftpSocketManager.SendCommand("DELE " + fileName);

            // Check server response.
            if (_ftpSocketManager.ResponseCode == FtpResponseCode.FileActionCompleted)
                this.RebuildDirectoryAndFileList();
            else
                throw new FtpCommandException(_ftpSocketManager.ResponseString);
        }

        /// <summary>
        /// Renames a file.
        /// </summary>
        public void RenameFile(string oldFileName, string newFileName)
        {
            // Check names.
            if (string.IsNullOrEmpty(oldFileName))
                throw new ArgumentNullException("oldFileName");
            if (string.IsNullOrEmpty(newFileName))
                throw new ArgumentNullException("newFileName");

            // Attempt rename file.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // Send request for a rename.
            _ftpSocketManager.SendCommand("RNFR " + oldFileName);
            // RNFR must be answered with the pending-action reply before RNTO is sent; if it is
            // refused, RNTO is never sent and the file keeps its old name.
            if (_ftpSocketManager.ResponseCode != FtpResponseCode.FileActionPended)
                throw new FtpCommandException(_ftpSocketManager.ResponseString);

            // Send request for the rename.
            _ftpSocketManager.SendCommand("RNTO " + newFileName);

            // Check server response.
            if (_ftpSocketManager.ResponseCode == FtpResponseCode.FileActionCompleted)
                this.RebuildDirectoryAndFileList();
            else
                throw new FtpCommandException(_ftpSocketManager.ResponseString);
        }

        /// <summary>
        /// Downloads a remote file into a stream.
        /// </summary>
        public void Download(string remoteFileName, Stream localStream)
        {
            // Check file name.
            if (string.IsNullOrEmpty(remoteFileName))
                throw new ArgumentNullException("remoteFileName");

            // Check local stream.
            if (localStream == null)
                throw new ArgumentNullException("localStream");

            // Attempt download.
            Download(remoteFileName, localStream, false);
        }

        /// <summary>
        /// Downloads a remote file into a local file.
        /// </summary>
        public void Download(string remoteFileName, string localFileName)
        {
            // Check file name.
            if (string.IsNullOrEmpty(remoteFileName))
                throw new ArgumentNullException("remoteFileName");

            // Check local file name.
            if (string.IsNullOrEmpty(localFileName))
                throw new ArgumentNullException("localFileName");

            // Attempt download.
            this.Download(remoteFileName, localFileName, false);
        }

        /// <summary>
        /// Downloads a remote file into a local file, optionally resuming.
        /// </summary>
        public void Download(string remoteFileName, string localFileName, bool resume)
        {
            // Check file name.
            if (string.IsNullOrEmpty(remoteFileName))
                throw new ArgumentNullException("remoteFileName");

            // Check local file name.
            if (string.IsNullOrEmpty(localFileName))
                throw new ArgumentNullException("localFileName");

            // Attempt download.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // Check local file.
            if (resume && File.Exists(localFileName))
            {
                // Attempt resume.
                using (FileStream localStream = new FileStream(localFileName, FileMode.Open, FileAccess.Write, FileShare.Read,
                    4096))
                {
                    // With resume, the file is opened for writing without truncation and the
                    // stream overload sends REST with its current length, then appends; for
                    // example, a 1,048,576-byte partial file sends REST 1048576 and only the
                    // remaining bytes are written after it.
                    this.Download(remoteFileName, localStream, resume);
                }
            }
            else
            {
                // Open new.
                using (FileStream localStream = new FileStream(localFileName, FileMode.CreateNew, FileAccess.Write, FileShare.Read,
                    4096))
                {
                    // CreateNew throws IOException if localFileName already exists, and a
                    // requested resume with no local file simply downloads from the start; this
                    // overload passes resume false, which truncates the stream with SetLength(0)
                    // before receiving.
                    this.Download(remoteFileName, localStream);
                }
            }
        }

        /// <summary>
        /// Downloads a remote file into a stream, optionally resuming.
        /// </summary>
        public void Download(string remoteFileName, Stream localStream, bool resume)
        {
            // Check file name.
            if (string.IsNullOrEmpty(remoteFileName))
                throw new ArgumentNullException("remoteFileName");

            // Check local stream.
            if (localStream == null)
                throw new ArgumentNullException("localStream");

            // Attempt download.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // Data buffer.
            byte[] bytes = new byte[8192];

            // Set the binary mode.
            _ftpSocketManager.SetBinaryMode(_binaryMode);

            // Check resume.
            if (resume)
            {
                // Issue resume command.
                _ftpSocketManager.SendCommand("REST " + localStream.Length);

                // Check request.
                if (_ftpSocketManager.ResponseCode != FtpResponseCode.FileActionPended)
                    throw new FtpCommandException(_ftpSocketManager.ResponseString);

                // Seek to end.
                localStream.Seek(0, SeekOrigin.End);
            }
            else
                localStream.SetLength(0);

            // Open the data socket.
            _ftpSocketManager.OpenDataSocket();

            // Send download command.
            _ftpSocketManager.SendCommand("RETR " + remoteFileName);

            // Expected response codes.
            if (Array.IndexOf(new FtpResponseCode[] { FtpResponseCode.DataConnectionAlreadyOpen, FtpResponseCode.FileStatusOk },
                _ftpSocketManager.ResponseCode) == -1)
            {
                // The preliminary reply must report the data connection as open or the file status
                // as OK before the data socket is connected; any other reply throws with the
                // server text.
                throw new FtpCommandException(_ftpSocketManager.ResponseString);
            }

            // Open the socket.
            _ftpSocketManager.ConnectDataSocket();

            // Once data may be flowing, any failure before the final reply goes through the catch,
            // which closes the data socket and reads that reply before rethrowing; a bad final
            // reply, already read, is thrown as it is.
            try
            {
                // Create network stream.
                using (NetworkStream networkStream = new NetworkStream(_ftpSocketManager.DataSocket, FileAccess.Read, false))
                {
                    // Read from socket and write to stream.
                    int bytesRead;
                    // The NetworkStream is created without owning the socket, so disposing it
                    // leaves the socket for CloseDataSocket to close.
                    do
                    {
                        // Read blocks until data arrives and returns 0 only when the data
                        // connection is closed, which ends the loop; each chunk of up to 8192
                        // bytes is written immediately.
                        bytesRead = networkStream.Read(bytes, 0, bytes.Length);
                        localStream.Write(bytes, 0, bytesRead);
                    } while (bytesRead > 0);
                }

                // Flush the contents.
                localStream.Flush();

                // Close data socket.
                _ftpSocketManager.CloseDataSocket();

                // Wait for a response.
                _ftpSocketManager.ReadResponse();

                // Check for success.
                if (Array.IndexOf(new FtpResponseCode[] { FtpResponseCode.RequestSuccessful, FtpResponseCode.FileActionCompleted },
                    _ftpSocketManager.ResponseCode) == -1)
                {
                    // The final reply is read only after the data socket is closed, and only
                    // RequestSuccessful or FileActionCompleted count as success.
                    throw new FtpCommandException(_ftpSocketManager.ResponseString);
                }
            }
            catch (Exception ex) when (!(ex is FtpCommandException))
            {
                // Cancel the transfer.
                _ftpSocketManager.CloseDataSocket();

                // Wait for a response.
                _ftpSocketManager.ReadResponse();

                // Rethrow the exception.
                throw;
            }
        }

        /// <summary>
        /// Uploads a local file.
        /// </summary>
        public void Upload(string remoteFileName, string localFileName)
        {
            // Check remote file name.
            if (remoteFileName == null)
                throw new ArgumentNullException("remoteFileName");

            // Check local file name.
            if (localFileName == null)
                throw new ArgumentNullException("localFileName");

            // Attempt upload.
            Upload(remoteFileName, localFileName, false);
        }

        /// <summary>
        /// Uploads a local file, optionally resuming.
        /// </summary>
        public void Upload(string remoteFileName, string localFileName, bool resume)
        {
            // Check remote file name.
            if (remoteFileName == null)
                throw new ArgumentNullException("remoteFileName");

            // Check local file name.
            if (localFileName == null)
                throw new ArgumentNullException("localFileName");

            // SequentialScan hints that the file is read front to back, and FileShare.Read lets
            // others read but not write it during the upload; a missing file throws
            // FileNotFoundException here, before any command is sent.
            using (FileStream localStream = new FileStream(localFileName, FileMode.Open, FileAccess.Read, FileShare.Read,
                4096, FileOptions.SequentialScan))
            {
                // The stream overload receives resume unchanged; the file is closed when the
                // upload ends or throws.
                Upload(remoteFileName, localStream, resume);
            }
        }

        /// <summary>
        /// Uploads the contents of a stream.
        /// </summary>
        public void Upload(string remoteFileName, Stream localStream)
        {
            // Check file names.
            if (remoteFileName == null)
                throw new ArgumentNullException("remoteFileName");
            if (localStream == null)
                throw new ArgumentNullException("localStream");

            // Attempt upload.
            this.Upload(remoteFileName, localStream, false);
        }

        /// <summary>
        /// Uploads the contents of a stream, optionally resuming.
        /// </summary>
        public void Upload(string remoteFileName, Stream localStream, bool resume)
        {
            // Check file names.
            if (remoteFileName == null)
                throw new ArgumentNullException("remoteFileName");
            if (localStream == null)
                throw new ArgumentNullException("localStream");

            // Attempt upload.
            if (!_ftpSocketManager.IsConnected)
                throw new FtpNoConnectionException();

            // Determine resume position.
            long resumePosition = 0;
            // The resume position comes from the server's listing of the remote file: exactly one
            // line is parsed as an FtpFile and its Size used, any other count gives 0 and the
            // whole stream is sent, and a line FtpFile rejects throws ArgumentException.
            if (resume)
            {
                // Lookup the current file size.
                string[] listing = _ftpSocketManager.GetDirectoryList(remoteFileName);

                // Determine next position.
                resumePosition = listing.Length == 1 ? new FtpFile(listing[0]).Size : 0;
            }

            // Data buffer.
            int bytesRead;
            byte[] bytes = new byte[8192];

            // Set the binary mode.
            _ftpSocketManager.SetBinaryMode(_binaryMode);

            // Open the data socket.
            _ftpSocketManager.OpenDataSocket();

            // Check resume.
            if (resume)
            {
                // Here REST is sent after the data socket is opened, unlike Download, which sends
                // it before; for example, a remote size of 500,000 sends REST 500000.
                _ftpSocketManager.SendCommand("REST " + resumePosition);
                // The local stream is moved to the resume position only when the server accepts
                // REST; a refusal is not an error, and the upload then sends from the stream's
                // current position.
                if (_ftpSocketManager.ResponseCode == FtpResponseCode.FileActionPended)
                {
                    // Seek to resume position.
                    localStream.Seek(resumePosition, SeekOrigin.Begin);
                }
            }

            // Send upload command.
            _ftpSocketManager.SendCommand("STOR " + remoteFileName);

            // Expected response codes.
            if (Array.IndexOf(new FtpResponseCode[] { FtpResponseCode.DataConnectionAlreadyOpen, FtpResponseCode.FileStatusOk },
                    _ftpSocketManager.ResponseCode) == -1)
            {
                // Same preliminary reply check as Download: data connection open or file status
                // OK, otherwise the server text is thrown.
                throw new FtpCommandException(_ftpSocketManager.ResponseString);
            }

            // Open the socket.
            _ftpSocketManager.ConnectDataSocket();

            // Send the data.
            try
            {
                // Create network stream.
                using (NetworkStream networkStream = new NetworkStream(_ftpSocketManager.DataSocket, FileAccess.Write, false))
                {
                    // Write to data socket.
                    do
                    {
                        // Sends until the local stream's Read returns 0; the data NetworkStream is
                        // disposed before CloseDataSocket, and closing the data connection marks
                        // the end of the file for the server.
                        bytesRead = localStream.Read(bytes, 0, bytes.Length);
                        networkStream.Write(bytes, 0, bytesRead);
                    } while (bytesRead > 0);
                }

                // Close data socket.
                _ftpSocketManager.CloseDataSocket();

                // Wait for a response.
                _ftpSocketManager.ReadResponse();

                // Check for success.
                if (Array.IndexOf(new FtpResponseCode[] { FtpResponseCode.RequestSuccessful, FtpResponseCode.FileActionCompleted },
                    _ftpSocketManager.ResponseCode) == -1)
                {
                    // Only RequestSuccessful or FileActionCompleted after the data socket closes
                    // confirms the upload.
                    throw new FtpCommandException(_ftpSocketManager.ResponseString);
                }
            }
            catch (Exception ex) when (!(ex is FtpCommandException))
            {
                // Cancel the transfer.
                _ftpSocketManager.CloseDataSocket();

                // Wait for a response.
                _ftpSocketManager.ReadResponse();

                // Rethrow the exception.
                throw;
            }
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Managed cleanup disposes the socket manager, which the finalizer path skips because
            // it may already have been finalized.
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Cleanup managed resources.
                    _ftpSocketManager.Dispose();
                }
            }
            // Set on both paths, so a second Dispose, or a finalizer run after Dispose, does
            // nothing.
            this._disposed = true;
        }

        #region IDisposable Members

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        public void Dispose()
        {
            // Clean.
            this.Dispose(true);
            // Prevents the finalizer from calling Dispose(false) after the managed cleanup has
            // run.
            GC.SuppressFinalize(this);
        }

        ~FtpClient()
        {
            // Runs only if Dispose() was never called; the socket manager is then left to its own
            // cleanup.
            this.Dispose(false);
        }

        #endregion
    }
}
