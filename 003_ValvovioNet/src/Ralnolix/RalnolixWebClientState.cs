/*
 * Stages of a client request, from Idle through receiving and payload creation.
 */
namespace Valvovio.Net.Ralnolix {
    public enum RalnolixWebClientState {
        Idle,
        Connecting,
        Sending,
        WaitingResponse,
        Receiving,
        CreatingPayload,
    }
}
