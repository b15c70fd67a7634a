/*
 * Generic container for a received mail message. Sender, subject, body and sent time are fixed at
 * construction, while the recipient lists and attachments are mutable collections that callers or
 * derived types fill after creation. The attachment type is left to subclasses, so the same shape
 * serves different mail back ends.
 */
using System;
using System.Collections.ObjectModel;

namespace Valvovio.Net.Mail
{
    /// <summary>
    /// Represents a mail item with attachments of the given type.
    /// </summary>
    /// <typeparam name="T">The attachment type.</typeparam>
    public class Item<T>
    {
        // Private fields.
        private string _body;
        /// <summary>
        /// Each recipient collection is created with the item and never replaced, so callers add
        /// addresses to the returned instance rather than assigning a new list.
        /// </summary>
        private Collection<string> _bccRecipients = new Collection<string>();
        private Collection<string> _ccRecipients = new Collection<string>();
        private DateTime _dateTimeSent;
        private string _from;
        private string _subject;
        private Collection<string> _toRecipients = new Collection<string>();
        /// <summary>
        /// Starts empty; unlike the recipient lists, it can be swapped wholesale through the
        /// internal Attachments setter.
        /// </summary>
        private Collection<T> _attachments = new Collection<T>();

        /// <summary>
        /// Initializes an instance of the <see cref="T:Item"/> class.
        /// </summary>
        /// <param name="from">The e-mail address of the sender.</param>
        /// <param name="subject">The subject of the e-mail.</param>
        /// <param name="body">The body of the e-mail.</param>
        /// <param name="dateTimeSent">The date-time the e-mail was sent.</param>
        protected Item(DateTime dateTimeSent, string from, string subject, string body)
        {
            // Values are stored as passed, with no null checks, so From, Subject and Body may be
            // null.
            _dateTimeSent = dateTimeSent;
            _from = from;
            _subject = subject;
            _body = body;
        }
	
        /// <summary>
        /// Gets the attachments attached to the item.
        /// </summary>
        public Collection<T> Attachments
        {
          get { return this._attachments; }
		  // Only code in this assembly can replace the collection; outside callers can still add
		  // or remove items through the getter.
		  internal set { this._attachments = value; }
        }

        /// <summary>
        /// Gets the blind carbon-copy recipients.
        /// </summary>
        public Collection<string> BccRecipients
        {
            get { return _bccRecipients; }
        }

        /// <summary>
        /// Gets the body of the item.
        /// </summary>
        public string Body
        {
            get { return _body; }
        }

        /// <summary>
        /// Gets the carbon-copy recipients.
        /// </summary>
        public Collection<string> CcRecipients
        {
            get { return _ccRecipients; }
        }

        /// <summary>
        /// Gets the date-time the item was sent.
        /// </summary>
        public DateTime DateTimeSent
        {
            get { return _dateTimeSent; }
        }

        /// <summary>
        /// Gets the sender of the item.
        /// </summary>
        public string From
        {
            get { return _from; }
        }

        /// <summary>
        /// Gets the subject of the item.
        /// </summary>
        public string Subject
        {
            get { return _subject; }
        }

        /// <summary>
        /// Gets the primary recipients of the item.
        /// </summary>
        public Collection<string> ToRecipients
        {
            get { return _toRecipients; }
        }
    }
}
