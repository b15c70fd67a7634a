/*
 * Send modes for FTP export; UNKNOWN (-1) marks an unset mode.
 */
namespace Valvovio.Mips.Xml.Config.Transfers
{
	public enum SendModeType
	{
		UNKNOWN = -1,
		TEST = 0,
		SEND1 = 1,
		SEND2 = 2
	}

	
}
