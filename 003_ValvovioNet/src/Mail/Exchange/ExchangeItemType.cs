/*
 * Kind of listed Exchange item; anything other than a mail message is Unhandled.
 */
namespace Valvovio.Net.Mail.Exchange {
    public enum ExchangeItemType {
        Unhandled,
        Mail,
    }
}
