using System.Xml;
using System.Windows.Forms;
using Valvovio.Mips.Xml.Editor.Lib;
using Valvovio.Mips.Xml.Editor.Ui;
using Valvovio.Mips.Xml.Editor.Lanugages;
using Valvovio.Mips.Xml.Editor.XmlConverter.Standard;
using Valvovio.Mips.Xml.Editor.Ui.Style;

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
