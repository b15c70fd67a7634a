/*
 * A bindable list of transfer entries that can be built from, or extended with, the items of other
 * such lists; the settings classes use it to hold and merge their sections.
 */
using System.ComponentModel;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Original
{
    public class TransferIniSectionCollection : BindingList<TransferBase>
    {
        public TransferIniSectionCollection()
        {
        }

        /// <summary>
        /// Copies item references in argument order, so [x, y] and [z] give [x, y, z]; no arguments
        /// give an empty list.
        /// </summary>
        public TransferIniSectionCollection(params TransferIniSectionCollection[] collections)
        {
            foreach (TransferIniSectionCollection collection in collections)
            {
                foreach (TransferBase section in collection)
                {
                    Add(section);
                }
            }
        }

        public void AddTransferIniSectionCollection(params TransferIniSectionCollection[] collections)
        {
            foreach (TransferIniSectionCollection collection in collections)
            {
                foreach (TransferBase section in collection)
                {
                    Add(section);
                }
            }
        }

        /// <summary>
        /// Reports change-notification support, so bound controls receive ListChanged events.
        /// </summary>
        protected override bool SupportsChangeNotificationCore
        {
            get { return true; }
        }
    }
}
