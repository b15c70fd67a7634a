/*
 * Mail item whose attachments are ExchangeAttachment objects, adding an item ID and disposal of
 * attachments. Dispose() runs the managed path and suppresses finalization, while the finalizer
 * runs the unmanaged path, which touches no attachments because they may already have been
 * finalized. A disposed flag makes repeated calls do nothing.
 */
using System;

namespace Valvovio.Net.Mail.Exchange
{
    /// <summary>
    /// Implements the base class for both ExchangeMessage and ExchangeCalendar Items.
    /// </summary>
    public class ExchangeItem : Item<ExchangeAttachment>, IDisposable
    { 
        // Private fields.
        private string _itemId;

        /// <summary>
        /// Initializes an instance of the <see cref="T:ExchangeItem"/> class.
        /// </summary>
        /// <param name="itemId">The Exchange ID of the item.</param>
        /// <param name="from">The e-mail address of the sender.</param>
        /// <param name="subject">The subject of the e-mail.</param>
        /// <param name="body">The body of the e-mail.</param>
        /// <param name="dateTimeSent">The date-time the e-mail was sent.</param>
        public ExchangeItem(string itemId, DateTime dateTimeSent, string from, string subject, string body)
            : base(dateTimeSent, from, subject, body)
        {
            // The ID is stored as given; no format or null check is made.
            _itemId = itemId;
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        ~ExchangeItem()
        {
            // Called only when Dispose() was not, and passes false so no managed objects such as
            // attachments are touched from the finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// Gets the ID of the item.
        /// </summary>
        public string ItemId
        {
            get { return _itemId; }
        }

        // Member disposed.
        private bool disposed;

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected virtual void Dispose(bool disposeManaged)
        {
            // Dispose.
            if (!disposed)
            {
                // Dispose of managed resources.
                if (disposeManaged)
                {
                    // Dispose attachemnets.
                    foreach (ExchangeAttachment attachment in this.Attachments)
                        attachment.Dispose();
                }

                // Indicate disposed.
                disposed = true;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        public void Dispose()
        {
            // Clean.
            this.Dispose(true);
            // Suppressing finalization after the managed cleanup keeps the finalizer from running
            // Dispose(false) again later.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
