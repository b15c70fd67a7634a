/*
 * Downloads update files over HTTP into one local folder and reports progress through the
 * ProcessChanged event. Every download resolves its target path with GetPathInDownloadFolder and
 * streams the response to disk. The UpdateInfo-based methods then accept a file only if its MD5
 * matches the expected value. The two HttpWebRequest methods raise Connecting, WaitingResponse and
 * a Receiving event per chunk, then Completed, Error or both; one returns a DownloadResponse and
 * the other reports only through events. The WebClient pair builds the URL from ServerUrl instead
 * of FullDownloadPath and reports failure through a message string.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.IO;
using System.Diagnostics;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.Updater.Update;
using System.Text.RegularExpressions;

namespace Valvovio.Mips.Xml.Editor.Updater.Download
{
    internal class DownloadClient : IDisposable
    {
        #region events
        /// <summary>
        /// Handlers are invoked synchronously on the downloading thread, including once per buffer
        /// read, so a slow handler slows the transfer itself.
        /// </summary>
        public event EventHandler<DownloadClientEventArgs> ProcessChanged;
        #endregion

        #region fields
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Uri uri;

        /// <summary>
        /// Seconds; it is multiplied by 1000 when assigned to HttpWebRequest.Timeout, so the
        /// default of 900 becomes 900000 ms.
        /// </summary>
        private int timeout = 900;

        private string downloadFolder = string.Empty;

        private string serverUrl = string.Empty;

        #endregion

        private DownloadClient() { }

        /// <summary>
        /// Stores the folder without the existence check that the DownloadFolder setter performs. A
        /// malformed serverUrl throws UriFormatException from the Uri constructor.
        /// </summary>
        public DownloadClient(string serverUrl, string downloadfolder)
        {
            this.serverUrl = serverUrl;
            this.uri = new Uri(this.serverUrl);
            this.downloadFolder = downloadfolder;
        }

        public string ServerUrl
        {
            get { return serverUrl; }
            set
            {
                if (Regex.IsMatch(value, @"^http://([^/:]+)(:(\d+))?(/.*)?$"))
                {
                    this.serverUrl = value;
                }
                else
                    throw new UriFormatException(this.serverUrl);                
            }
        }
        public Uri Uri
        {
            get { return uri; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                if ((value.Scheme == "http" || value.Scheme == "https"))
                {
                    uri = value;
                }
                else
                    throw new ArgumentException("", "value");
            }
        }

        public string DownloadFolder
        {
            get { return downloadFolder; }
            private set
            {
                if (Directory.Exists(value))
                    downloadFolder = value;
                else
                    throw new DirectoryNotFoundException(value);
            }
        }

        /// <summary>
        /// Static and independent of DownloadFolder: a.zip becomes a.zip inside the current user's
        /// temp directory.
        /// </summary>
        public static string CreateDownloadPathToTempFolder(string downloadFilename)
        {
            return Path.Combine(Path.GetTempPath(), downloadFilename);
           
        }

        public Uri CreateFullDownloadUrl(string downloadFilename)
        {
            return new Uri(ServerUrl + downloadFilename);
        }

        /// <summary>
        /// Rejects file names that would land outside DownloadFolder, such as ..\x.exe or an
        /// absolute path, by comparing fully resolved paths. Callers get the combined, possibly
        /// relative path rather than the full one.
        /// </summary>
        private string GetPathInDownloadFolder(string fileName)
        {
            var path = Path.Combine(DownloadFolder, fileName);
            // An empty folder resolves against the current directory. The trailing separator added
            // below keeps C:\dl from accepting C:\dl2\x.zip.
            var folder = Path.GetFullPath(string.IsNullOrEmpty(DownloadFolder) ? "." : DownloadFolder);
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                folder += Path.DirectorySeparatorChar;

            // Example: with folder C:\dl\ and name ..\x.exe, the name resolves to C:\x.exe, which
            // fails this case-insensitive prefix test and throws.
            if (!Path.GetFullPath(path).StartsWith(folder, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException(fileName, "fileName");

            return path;
        }

        #region properties
        /// <summary>
        /// Gets or set the timeout in secounds.
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set
            {
                // Zero and negative values are rejected; the new value affects only requests
                // created afterwards.
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("value", "");
                }

                timeout = value;
            }
        }
        #endregion

        #region downloads
        /// <summary>
        /// Reports most failures through the returned response rather than by throwing. Success is
        /// true only when the file's MD5 equals obj.Md5 and the received byte count equals
        /// Content-Length.
        /// </summary>
        public DownloadResponse DownloadWithDownloadResponse(UpdateInfo obj)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            // This call sits outside the try, so a rejected FileName throws ArgumentException
            // before any event is raised.
            var tempFilePath = GetPathInDownloadFolder(obj.FileName);
            var result = false;
            var msg = string.Empty;
     
            var stop = new Stopwatch();
            stop.Start();
            try
            {
                request = (HttpWebRequest)HttpWebRequest.Create(obj.FullDownloadPath);
                request.Method = "GET";
                // A null proxy makes the request connect directly, ignoring system proxy settings.
                request.Proxy = null;
                request.Timeout = 1000 * this.timeout;

                //connecting
                if (ProcessChanged != null)
                {
                    ProcessChanged(this, new DownloadClientEventArgs(DownloadClientState.Connecting, 0, obj.FileSize, stop.ElapsedMilliseconds.ToString(), obj.Index,string.Empty));
                }

                // 1024-byte chunks; each read raises one Receiving event.
                byte[] buffer = new byte[1024];
                int read;
                long receiveBytes = 0;


                response = (HttpWebResponse)request.GetResponse();

                //wainting response
                if (ProcessChanged != null)
                {
                    ProcessChanged(this, new DownloadClientEventArgs(DownloadClientState.WaitingResponse, 0, obj.FileSize, stop.ElapsedMilliseconds.ToString(), obj.Index, string.Empty));
                }


                if (request.HaveResponse)
                {
                    var totalBytes = response.ContentLength;
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (var tmpFile = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write))
                        {
                            // The last pass reads 0 bytes and writes nothing, yet still raises one
                            // more Receiving event with the unchanged total.
                            do
                            {
                                read = responseStream.Read(buffer, 0, buffer.Length);

                                tmpFile.Write(buffer, 0, read);
                                receiveBytes += read;

                                if (ProcessChanged != null)
                                {
                                    ProcessChanged(this, new DownloadClientEventArgs(DownloadClientState.Receiving, receiveBytes, totalBytes, stop.ElapsedMilliseconds.ToString(), obj.Index,string.Empty));
                                }

                            } while (read > 0);

                        }                        

                        //check md5
                        var fileMd5 = FolderUtility.GetFileMD5(tempFilePath);
                        // A missing Content-Length is reported as -1, which never equals the
                        // received count, so such downloads fail. The written file stays on disk
                        // in either case.
                        if (fileMd5 == obj.Md5 && totalBytes == receiveBytes)
                        {
                            result = true;
                        }

                    }
                }

            }
            catch (WebException webex)
            {

                msg = webex.ToString();
                // Rethrown, so a network error produces neither the Completed event nor a
                // DownloadResponse.
                throw;
            }
            catch (Exception ex)
            {
                // Other failures, including file I/O, raise Error and then fall through to
                // Completed and a failed response carrying msg.
                msg = ex.ToString();
                if (ProcessChanged != null)
                {
                    ProcessChanged.Invoke(this, new DownloadClientEventArgs(DownloadClientState.Error, 0, 0, stop.ElapsedMilliseconds.ToString(), obj.Index, ex.ToString()));
                }
            }
            finally
            {
                if (request != null)
                    request = null;

                if (response != null)
                    response = null;
            }
         
            stop.Stop();
            if (ProcessChanged != null)
            {
                ProcessChanged(this, new DownloadClientEventArgs(DownloadClientState.Completed, 0, 0, stop.ElapsedMilliseconds.ToString(), obj.Index, string.Empty));
            }

            if (result)
            {
                return new DownloadResponse()
                {
                    Index = obj.Index,
                    Message = string.Empty,
                    Duration = stop.ElapsedMilliseconds.ToString(),
                    Success = result
                };
            }
            else
                return new DownloadResponse()
                {
                    Index = obj.Index,
                    Message = msg,
                    Duration = stop.ElapsedMilliseconds.ToString(),
                    Success = result
                };
        }

        /// <summary>
        /// Performs the same transfer as DownloadWithDownloadResponse but reports only through
        /// events. Success ends with Completed, a checksum or size mismatch becomes Error with no
        /// Completed, and a WebException propagates to the caller.
        /// </summary>
        public void DownloadFile(UpdateInfo obj)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            var tempFilePath = GetPathInDownloadFolder(obj.FileName);

            var sw = new Stopwatch();
            sw.Start();
            try
            {
                request = (HttpWebRequest)HttpWebRequest.Create(obj.FullDownloadPath);
                request.Method = "GET";
                request.Proxy = null;
                request.Timeout = 1000 * this.timeout;

                if (ProcessChanged != null)
                {
                    ProcessChanged(this, new DownloadClientEventArgs(DownloadClientState.Connecting, 0, obj.FileSize, sw.ElapsedMilliseconds.ToString(), obj.Index, string.Empty));
                }

                byte[] buffer = new byte[1024];
                int read;
                long receiveBytes = 0;

                response = (HttpWebResponse)request.GetResponse();

                if (ProcessChanged != null)
                {
                    ProcessChanged(this, new DownloadClientEventArgs(DownloadClientState.WaitingResponse, 0, obj.FileSize, sw.ElapsedMilliseconds.ToString(), obj.Index, string.Empty));
                }


                if (request.HaveResponse)
                {
                    var totalBytes = response.ContentLength;
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (var tmpFile = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write))
                        {

                            do
                            {
                                read = responseStream.Read(buffer, 0, buffer.Length);

                                tmpFile.Write(buffer, 0, read);
                                receiveBytes += read;

                                if (ProcessChanged != null)
                                {
                                    ProcessChanged(this, new DownloadClientEventArgs(DownloadClientState.Receiving, receiveBytes, totalBytes, sw.ElapsedMilliseconds.ToString(), obj.Index, string.Empty));
                                }
                            } while (read > 0);
                        }

                        //check md5
                        var fileMd5 = FolderUtility.GetFileMD5(tempFilePath);
                        // This exception is caught below, so callers see it only as an Error event
                        // whose text contains the path.
                        if (fileMd5 != obj.Md5 || totalBytes != receiveBytes)
                        {
                            throw new InvalidDataException(tempFilePath);
                        }
                      

                    }                   
                }
            }
            catch (WebException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (ProcessChanged != null)
                {
                    ProcessChanged.Invoke(this, new DownloadClientEventArgs(DownloadClientState.Error, 0, 0, sw.ElapsedMilliseconds.ToString(), obj.Index, ex.ToString()));
                }
                // Returning here skips sw.Stop and the Completed event.
                return;
            }
            finally
            {
                if ( request != null )
                    request = null;

                if ( response != null )
                    response = null;    
            }


            sw.Stop();
            if (ProcessChanged != null)
            {
                ProcessChanged(this, new DownloadClientEventArgs(DownloadClientState.Completed, 0, 0, sw.ElapsedMilliseconds.ToString(), obj.Index, string.Empty));
            }           

          
        }

        /// <summary>
        /// Builds the URL from ServerUrl plus the name, not from a per-item URL. It returns the
        /// target path even when the download failed, so callers must check errorMessage or the
        /// file. A rejected name throws instead of filling errorMessage.
        /// </summary>
        public string DownloadFile(string downloadFilename, out string errorMessage)
        {
            var resultPath = GetPathInDownloadFolder(downloadFilename);
            errorMessage = string.Empty;
           WebClient webclient = null;
          
           
           try
           {
               webclient = new WebClient();

               webclient.DownloadFile(CreateFullDownloadUrl(downloadFilename), resultPath);

            }
            catch (Exception ex)
            {
                errorMessage = ex.ToString();             
            }           
            finally
            {
                webclient.Dispose();
            }
          
            return resultPath;
        }

        public DownloadResponse DownloadFileWithDownloadResponse(UpdateInfo obj)
        {
            var success = false;
            var stop = new Stopwatch();
            stop.Start();
            var sMessage = string.Empty;
            try
            {


                // The returned path is never empty, so the file and MD5 checks below decide
                // success; sMessage holds the WebClient error text when the download fails.
                var result = DownloadFile(obj.FileName,out sMessage);

                if (!string.IsNullOrEmpty(result))
                {
                    // No size check here, unlike DownloadWithDownloadResponse; only existence and
                    // MD5 decide the result.
                    if (File.Exists(result) && FolderUtility.GetFileMD5(result) == obj.Md5)
                    {
                        success = true;
                    }

                }
            }
            catch (Exception ex)
            {
                // Catches the ArgumentException for a rejected file name, which DownloadFile lets
                // through.
                sMessage = ex.ToString();
            }
           
            stop.Stop();

            if (success)
            {

                return new DownloadResponse()
                {
                    Index = obj.Index,
                    Message = string.Empty,
                    Duration = stop.ElapsedMilliseconds.ToString(),
                    Success = success
                };
            }
            else
                return new DownloadResponse()
                {
                    Index = obj.Index,
                    Message = sMessage,
                    Duration = stop.ElapsedMilliseconds.ToString(),
                    Success = success
                };
           
        }
        #endregion region downloads

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region private member fields and methods

        private bool disposed = false;
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
            }

            disposed = true;
        }
        #endregion
    }


}
