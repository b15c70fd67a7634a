/*
 * Values equal the three-digit FTP reply numbers, so a reply number maps directly to a member;
 * None (0) means no code.
 */
namespace Valvovio.Net.Ftp {
    public enum FtpResponseCode {
        None = 0,
        DataConnectionAlreadyOpen = 125,
        FileStatusOk = 150,
        CommandOk = 200,
        FileStatus = 213,
        NameSystemType = 215,
        ReadyForNewUser = 220,
        RequestSuccessful = 226,
        EnteringPassiveMode = 227,
        UserLoggedIn = 230,
        FileActionCompleted = 250,
        PathCreated = 257,
        UserOkNeedPassword = 331,
        FileActionPended = 350,
        RequestedActionNotTaken = 550,
    }
}
