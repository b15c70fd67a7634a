/*
 * Declares a single member, an integer Index that can be read and set.
 */
using System;

namespace Valvovio.Mips.Xml.Editor.Updater.Download
{
    public interface IDownloadResponse
    {
       int Index { get; set; }
    }
}
