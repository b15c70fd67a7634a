namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    /// <summary>
    /// Send mode of a 1.7 file collector; the numbers are those of Config.Transfers.SendModeType.
    /// </summary>
    public enum SendModeType
    {
        UNKNOWN = -1,
        TEST = 0,
        SEND1 = 1,
        SEND2 = 2
    }
}
