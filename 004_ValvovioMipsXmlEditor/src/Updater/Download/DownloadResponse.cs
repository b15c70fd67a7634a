/*
 * Plain data holder for a download result: an index, a message, duration text and a success flag,
 * all settable without checks.
 */
using System;

namespace Valvovio.Mips.Xml.Editor.Updater.Download
{
    public class DownloadResponse : IDownloadResponse
    {
        public int Index
	    { get; set; }

        public string Message
	    { get; set; }        

        public string Duration
	    { get; set; }

        public bool Success
        { get; set; }
    }
}
