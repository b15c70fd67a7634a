using System;

namespace Valvovio.Mips.Xml.Editor.Lib
{
    // Delegate used by UserControls(control) to notify MipsXml Editor (listener) that a
    // configration value changed
    public delegate void MipsCtrlChangedEventHandler(object sender, EventArgs e);
}
