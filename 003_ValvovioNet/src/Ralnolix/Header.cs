/*
 * Keeps the header fields of a transfer message in a string dictionary keyed by lower-case element
 * name, and maps them to and from a "head" XML element. ReadXml clears the dictionary and stores
 * every non-empty child. The named properties use fixed keys, and WriteXml emits only those known
 * fields, stamping the current time.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Valvovio.Net.Ralnolix
{
	[XmlRoot("head")]
	public class Header : Dictionary<string,string>,IXmlSerializable
	{
	#region -- Fields --

		private const string _headDateTimeFormat = @"yyyy-MM-dd\THH:mm:ss";

	#endregion

	#region -- Properties --

		/// <summary>
		/// Looks up a key without throwing. A missing key gives the supplied default, which the
		/// properties use to return an empty string.
		/// </summary>
		public virtual string this[string key, string defaultValue]
		{
			get
			{
				if(ContainsKey(key) == true)
				{
					return base[key];
				}
				else
				{
					return defaultValue;
				}
			}
		}


		/// <summary>
		/// Adds the key when it is absent and replaces its value otherwise.
		/// </summary>
		public virtual string this[string key]
		{
			set
			{
				if(ContainsKey(key) == true)
				{
					base[key] = value;
				}
				else
				{
					Add(key, value);
				}
			}
		}


		public virtual string Sender
		{
			[DebuggerStepThrough]
			get{ return this["lahettaja", ""]; }
			
			[DebuggerStepThrough]
			set{ this["lahettaja"] = value; }
		}

		public virtual string Receiver
		{
			[DebuggerStepThrough]
			get{ return this["vastaanottaja", ""]; }
			
			[DebuggerStepThrough]
			set{ this["vastaanottaja"] = value; }
		}

		public virtual string Application
		{
			[DebuggerStepThrough]
			get{ return this["sovellus", ""]; }

			[DebuggerStepThrough]
			set{ this["sovellus"] = value; }
		}

		public virtual DateTime HeaderTime
		{
			[DebuggerStepThrough]
			get{ return DateTime.ParseExact(this["aika", ""], _headDateTimeFormat, CultureInfo.InvariantCulture); }
		}

		public virtual Guid TransportGuid
		{
			// A missing "guid" key yields Guid.Empty. Text stored by ReadXml that is not a valid
			// GUID makes the Guid constructor throw.
			[DebuggerStepThrough]
			get{ return new Guid(this["guid", Guid.Empty.ToString("D")]); }

			[DebuggerStepThrough]
			set{ this["guid"] = value.ToString("D"); }
		}

	#endregion

	#region -- Methods --

		/// <summary>
		/// Generates an object's XML representation.
		/// </summary>
		public virtual void WriteXml( XmlWriter writer )
		{
			if(writer == null)
			{
				throw new ArgumentNullException("writer");
			}

			if(ContainsKey("lahettaja") == true)
			{
				writer.WriteElementString("lahettaja", this.Sender);
			}

			if(ContainsKey("vastaanottaja") == true)
			{
				writer.WriteElementString("vastaanottaja", this.Receiver);
			}

			if(ContainsKey("sovellus") == true)
			{
				writer.WriteElementString("sovellus", this.Application);
			}

			// The time written is always the current local time, not any "aika" value read
			// earlier.
			writer.WriteElementString("aika", DateTime.Now.ToString(_headDateTimeFormat, CultureInfo.InvariantCulture));

			// Transport guid tag must always be present even if there is no real guid.
			if(this.TransportGuid == Guid.Empty)
			{
				writer.WriteElementString("guid", "");
			}
			else
			{
				writer.WriteElementString("guid", this.TransportGuid.ToString("D"));
			}
		}

		/// <summary>
		/// Generates an object from its XML representation.
		/// </summary>
		public virtual void ReadXml( XmlReader reader )
		{
			if( reader == null )
			{
				throw new ArgumentNullException("reader");
			}

			// Clearing first means a reused instance holds only the fields of the element being
			// read.
			Clear();

			if( reader.IsEmptyElement )
			{
				reader.ReadStartElement("head");
				return;
			}

			reader.ReadStartElement("head");

			while( reader.Name != "head" )
			{
				// Self-closed children are stepped over and never stored, so their keys stay
				// absent.
				if( reader.IsEmptyElement )
				{
					reader.ReadStartElement();
					continue;
				}

				string name = reader.Name;
				string value = reader.ReadElementString(name);
				
				// Keys are lower-cased so the properties find the fields whatever their case in
				// the XML. A repeated element makes Add throw ArgumentException.
				name = name.ToLowerInvariant();

				Add(name, value);
			}

			reader.ReadEndElement();
		}
		/// <summary>
		/// Always returns null.
		/// </summary>
		/// <returns>XmlSchema instance</returns>
		public virtual XmlSchema GetSchema()
		{
			return null;
		}

	#endregion
	}
}
