/*
 * Holds email notification settings that XmlSerializer reads and writes: Enabled becomes an
 * attribute, while Sender, Subject, Receivers and SmtpServer become child elements in that order.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace Valvovio.Mips.Xml.Config.Settings
{
	[Serializable]
	public class EmailSettings
	{
		private bool enabled = false;
		private string sender = String.Empty; 
		private string subject = String.Empty;
		private string smtpServer = String.Empty;

		[XmlAttribute (DataType="boolean", AttributeName="Enabled")]
		public bool Enabled
		{
			get {return enabled;}
			set {enabled =value;}
		}

		[XmlElement (DataType="string", Order=1, ElementName="Sender")]
		public string Sender
		{
			get {return sender;}
			set {sender = value;}
		}

		[XmlElement (DataType="string", Order=2, ElementName="Subject")]
		public string Subject
		{
			get {return subject;}
			set {subject =value;}
		}

		/// <summary>
		/// Receivers is a public field rather than a property, so callers add to the list directly;
		/// each entry is written as an EmailAddress element inside a Receivers wrapper.
		/// </summary>
		[XmlArray ("Receivers", Order=3)]
		[XmlArrayItem ("EmailAddress", typeof(string))]
		public ArrayList Receivers = new ArrayList();

		[XmlElement (DataType="string", Order=4, ElementName="SmtpServer")]
		public string SmtpServer
		{
			get {return smtpServer;}
			set {smtpServer = value;}
		}
	}
}
