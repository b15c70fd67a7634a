/*
 * Two attachment kinds for an Exchange mail server that add no members and only make the base
 * constructor public, so callers can wrap a name and a temp stream.
 */
using Valvovio.IO;

namespace Valvovio.Net.Mail.Exchange
{
    public class ExchangeAttachment : Attachment
    {
        public ExchangeAttachment(string name, TempFileStream tempFileStream)
            : base(name, tempFileStream)
        {
        }

    }

    public class ExchangeFileAttachment : ExchangeAttachment
    {
        public ExchangeFileAttachment(string name, TempFileStream tempFileStream)
            : base(name, tempFileStream)
        {
        }
    }
}
