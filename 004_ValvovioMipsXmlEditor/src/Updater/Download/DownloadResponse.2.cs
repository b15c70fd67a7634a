using System;

namespace Valvovio.Mips.Xml.Editor.Updater.Download
{
    public interface IDownloadResponse
    {
       int Index { get; set; }
    }

    public enum DownloadClientState
    {
        Idle,
        Connecting,
        WaitingResponse,
        Receiving,
        Sending,
        CreatingPayload,
        Completed,
        Cancel,
        Error

    }  
}
