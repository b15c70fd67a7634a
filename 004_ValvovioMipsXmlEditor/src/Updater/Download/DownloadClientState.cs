/*
 * Names the states a download client can be in, from Idle to Error.
 */
namespace Valvovio.Mips.Xml.Editor.Updater.Download
{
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
