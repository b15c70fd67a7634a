/*
 * Operating system style of an FTP server, Unknown when undetermined.
 */
namespace Valvovio.Net.Ftp {
    public enum FtpSystemType {
        Unknown,
        Unix,
        Windows,
    }
}
