using System;

namespace Valvovio.Net.Mail.Exchange
{
    /// <summary>
    /// Represents an Exchange mail message.
    /// </summary>
    public class ExchangeMailMessage : ExchangeItem
    {
        /// <summary>
        /// Initializes an instance of the <see cref="T:ExchangeMailMessage"/> class.
        /// </summary>
        /// <param name="itemId">The Exchange ID of the item.</param>
        /// <param name="from">The e-mail address of the sender.</param>
        /// <param name="subject">The subject of the e-mail.</param>
        /// <param name="body">The body of the e-mail.</param>
        /// <param name="dateTimeSent">The date-time the e-mail was sent.</param>
        public ExchangeMailMessage(string itemId, DateTime dateTimeSent, string from, string subject, string body)
            : base(itemId, dateTimeSent, from, subject, body)
        {
        }
    }
}
