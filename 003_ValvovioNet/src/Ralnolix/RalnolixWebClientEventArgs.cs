/*
 * Carries one state change of the web client together with progress counts: how many bytes have
 * been processed and how many there are in total. Instances are immutable, since the three values
 * are set once in the constructor and exposed only through getters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace Valvovio.Net.Ralnolix
{
    /// <summary>
    /// Provides data for the <see cref="RalnolixWebClient.StateChanged"/> event.
    /// </summary>
    public sealed class RalnolixWebClientEventArgs : EventArgs
    {
        private RalnolixWebClientState _state;
        private long _processedBytes;
        private long _totalBytes;

        /// <summary>
        /// Initialises a new instance of the <see cref="RalnolixWebClientEventArgs"/> class with the specified
        /// <see cref="RalnolixWebClientState"/>.
        /// </summary>
        /// <param name="state">The state.</param>
        public RalnolixWebClientEventArgs(RalnolixWebClientState state) :
            this(state, 0, 0)
        {
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="RalnolixWebClientEventArgs"/> class with the specified
        /// <see cref="RalnolixWebClientState"/>, processed bytes and total bytes.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="processedBytes">The number of processed bytes.</param>
        /// <param name="totalBytes">The total number of bytes.</param>
        public RalnolixWebClientEventArgs(RalnolixWebClientState state, long processedBytes, long totalBytes)
        {
            // The state-only constructor comes here with both counts set to 0, so a listener sees
            // 0 of 0 for events that carry no progress. Nothing checks that processedBytes stays
            // within totalBytes or that either count is non-negative.
            _state = state;
            _processedBytes = processedBytes;
            _totalBytes = totalBytes;
        }

        /// <summary>
        /// Gets the <see cref="RalnolixWebClientState"/> for the <see cref="RalnolixWebClient"/>.
        /// </summary>
        public RalnolixWebClientState State
        {
            get
            {
                return _state;
            }
        }

        /// <summary>
        /// Gets the number of processed bytes.
        /// </summary>
        public long ProcessedBytes
        {
            get
            {
                return _processedBytes;
            }
        }

        /// <summary>
        /// Gets the total number of bytes.
        /// </summary>
        public long TotalBytes
        {
            get
            {
                // This can be 0 when no progress was given, so a listener computing ProcessedBytes
                // * 100 / TotalBytes must handle zero first; for example, 512 of 2048 gives 25.
                return _totalBytes;
            }
        }
    }
}
