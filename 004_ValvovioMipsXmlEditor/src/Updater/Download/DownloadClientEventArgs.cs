/*
 * Holds the data for one download event: the state, bytes processed and total, elapsed time text,
 * an index and error text. A constructor sets every value and the properties only read them.
 */
using System;
using System.Diagnostics;
using System.Net.Cache;

namespace Valvovio.Mips.Xml.Editor.Updater.Download
{
    /// <summary>
    /// Lataustapahtuman sisältö.
    /// </summary>
    public sealed class DownloadClientEventArgs : EventArgs
    {
        #region Fields

        private DownloadClientState state;
        private long processedBytes;
        private long totalBytes;
        private int index;
        private string elapsed;
        private string error;

        #endregion Fields


        /// <summary>
        /// Reports a state alone. The byte counts and index are zero and elapsed and error are
        /// empty strings, so TotalBytes reads as not started.
        /// </summary>
        public DownloadClientEventArgs(DownloadClientState state)
            : this(state, 0L, 0L, string.Empty, 0, string.Empty)
        {
        }

        /// <summary>
        /// Stores the values as given, without checks. The caller decides what Index counts and how
        /// Elapsed is formatted.
        /// </summary>
        [DebuggerStepThrough]
        public DownloadClientEventArgs(DownloadClientState state, long processedBytes, long totalBytes, string elapsed, int index, string error)
        {
            this.state = state;
            this.processedBytes = processedBytes;
            this.totalBytes = totalBytes;
            this.index = index;
            this.elapsed = elapsed;
            this.error = error;
        }

        /// <summary>
        /// Lataustilanne.
        /// </summary>
        public DownloadClientState State
        {
            [DebuggerStepThrough]
            get { return state; }
        }

        /// <summary>
        /// Lataettu määrä tavuina asti.
        /// </summary>
        public long ProcessedBytes
        {
            [DebuggerStepThrough]
            get { return processedBytes; }
        }

        /// <summary>
        /// Kokonaistavumäärä. Latausta ei ole vielä aloitettu, kun 0.
        /// </summary>
        public long TotalBytes
        {
            [DebuggerStepThrough]
            get { return totalBytes; }
        }

        public string Elapsed
        {
            [DebuggerStepThrough]
            get { return elapsed; }
        }

        public int Index
        {
            [DebuggerStepThrough]
            get { return index; }
        }

        /// <summary>
        /// Empty rather than null when the state-only constructor was used.
        /// </summary>
        public string Error
        {
            [DebuggerStepThrough]
            get { return error; }
        }
    }
}
