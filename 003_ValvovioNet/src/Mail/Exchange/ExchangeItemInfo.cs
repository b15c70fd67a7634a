/*
 * Immutable pair of an Exchange item id and its ExchangeItemType, both fixed by the constructor
 * and exposed read-only.
 */
namespace Valvovio.Net.Mail.Exchange
{
    public class ExchangeItemInfo
    {
        private string _itemId;
        private ExchangeItemType _itemType;

        public ExchangeItemInfo(string itemId, ExchangeItemType itemType)
        {
            _itemId = itemId;
            _itemType = itemType;
        }

        public string ItemId
        {
            get { return _itemId; }
        }

        public ExchangeItemType ItemType
        {
            get { return _itemType; }
        }
    }
}
