/*
 * Holds a named attachment whose content lives in a TempFileStream and owns that stream, so
 * disposing the attachment disposes the stream once. Only subclasses can create one, through the
 * protected constructor.
 */
using System;
using Valvovio.IO;

namespace Valvovio.Net.Mail
{
    /// <summary>
    /// Object for creating an attachment streams.
    /// </summary>
    public class Attachment : System.IDisposable
    {
        protected Attachment(string name, TempFileStream tempFileStream)
        {
            _name = name;
            _tempFileStream = tempFileStream;
        }

        public TempFileStream FileStream
        {
            get { return _tempFileStream; }
        }

        public string Name
        {
            get { return _name; }
        }   
        #region Implementation

        #region Fields

            string _name;
            TempFileStream _tempFileStream;
            bool _disposed;

        #endregion
    
        #region IDisposable

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose( bool disposeManaged )
            {
                // The flag makes a second Dispose call do nothing. The stream is released whatever
                // disposeManaged is, so the finalizer path releases it too.
                if(_disposed == false)
                {
                    _tempFileStream.Dispose();

                    _disposed = true;
                }
            }

            ~Attachment()
            {
                this.Dispose(false);
            }

        #endregion

        #endregion
    }
}
