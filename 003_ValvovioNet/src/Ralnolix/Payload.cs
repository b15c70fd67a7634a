/*
 * Abstract holder for a data stream that it owns: the constructor takes the stream, Save copies it
 * out from the start, and Dispose closes it. Subclasses read the same stream through BaseStream,
 * so every copy or parse moves its position and later readers must rewind.
 */
using System;
using System.IO;

namespace Valvovio.Net.Ralnolix
{
    /// <summary>
    /// Represents exchange payloads.
    /// </summary>
    public abstract class Payload : IDisposable
    {
        // Private fields.
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _disposed;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stream _baseStream;

        /// <summary>
        /// Initializes a new instance of the <see cref="Valvovio.Net.Ralnolix.Payload"/> class.
        /// </summary>
        protected Payload(Stream baseStream)
        {
            if (baseStream == null)
                throw new ArgumentNullException("baseStream");

            // The payload takes ownership: disposing the payload disposes this stream, so callers
            // must not keep using it afterwards.
            _baseStream = baseStream;
        }

        /// <summary>
        /// Gets the underlying stream of data.
        /// </summary>
        protected internal virtual Stream BaseStream
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _baseStream; }
        }

        /// <summary>
        /// Saves the payload to a file.
        /// </summary>
        /// <param name="fileName">The location where the payload should be saved.</param>
        public void Save(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");
            // CreateNew makes saving fail with IOException when the file already exists rather
            // than overwriting it.
            using (FileStream fs = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write))
                this.Save(fs);
        }

        /// <summary>
        /// Saves the payload to a stream..
        /// </summary>
        /// <param name="stream">The <see cref="T:System.Io.Stream"/> the payload data should be saved to.</param>
        public virtual void Save(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            byte[] bytes = new byte[4096];
            // Rewinding first means Save always writes the whole payload regardless of earlier
            // reads; the stream must support seeking, or Seek throws.
            this.BaseStream.Seek(0, SeekOrigin.Begin);
            int bytesRead;
            // Copies in 4096-byte chunks until Read returns 0, and the last pass writes zero
            // bytes, which has no effect; a 10,000-byte payload takes reads of 4096, 4096, 1808
            // and 0.
            do
            {
                bytesRead = this.BaseStream.Read(bytes, 0, bytes.Length);
                stream.Write(bytes, 0, bytesRead);
            } while (bytesRead > 0);
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Clean.
                    this._baseStream.Dispose();
                }
                this._disposed = true;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        public void Dispose()
        {
            // Clean.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
