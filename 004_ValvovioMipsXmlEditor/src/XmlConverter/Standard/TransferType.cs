/*
 * The same transfer kinds for the Standard namespace, matching the Original enum in name and
 * order.
 */
using System.Xml;
using Valvovio.Mips.Xml.Editor.Lib;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    public enum TransferType
    {
        None,
        PdfFromDisk,
        XmlFromDisk,
        EnfoReceive,
        EnfoSend,
        FileCollector,
        FtpExport
    }
}
