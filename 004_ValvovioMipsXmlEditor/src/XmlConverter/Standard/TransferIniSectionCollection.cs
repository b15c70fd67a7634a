namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    using System.ComponentModel;

    public class TransferIniSectionCollection : BindingList<TransferBase>
    {
        public TransferIniSectionCollection()
        {
        }

        public TransferIniSectionCollection(params TransferIniSectionCollection[] collections)
        {
            foreach (TransferIniSectionCollection section in collections)
            {
                foreach (TransferBase transfer in section)
                {
                    base.Add(transfer);
                }
            }
        }

        public void AddTransferIniSectionCollection(params TransferIniSectionCollection[] collections)
        {
            foreach (TransferIniSectionCollection section in collections)
            {
                foreach (TransferBase transfer in section)
                {
                    base.Add(transfer);
                }
            }
        }

        protected override bool SupportsChangeNotificationCore
        {
            get
            {
                return true;
            }
        }
    }
}
