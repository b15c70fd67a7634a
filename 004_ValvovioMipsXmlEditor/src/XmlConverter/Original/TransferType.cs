/*
 * Lists the transfer kinds used in the Original converter namespace, with None as the default zero
 * value.
 */
using System.Xml;
using System.Windows.Forms;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.XmlConverter.Standard;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Original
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
