/*
 * Reads a "virhe" error reply into a read-only object through IXmlSerializable. ReadXml walks the
 * child elements, fills in the number, transfer id, description and version, and skips anything
 * else. Writing is not supported, so the type only serves deserialization.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Valvovio.Net.Ralnolix
{
	[XmlRoot("virhe")]
	public sealed class ErrorResponse : IXmlSerializable
	{
	#region -- Fields --

		/// <summary>
		/// The description and the version keep these defaults when the reply lacks their elements,
		/// and both numbers stay 0.
		/// </summary>
		private string _description = "";
		private int _number;
		private Version _version = new Version();
		private int _transferId;

	#endregion

	#region -- Initializing --

		public int Number
		{
			get{ return _number; }
		}

		public int TransferId
		{
			get{ return _transferId; }
		}


		public string Description
		{
			get{ return _description; }
		}

		public Version RalnolixVersion
		{
			get{ return _version; }
		}

	#endregion

	#region -- Methods --

		/// <summary>
		/// Generates an object from its XML representation.
		/// </summary>
		/// <param name="reader">The XML reader.</param>
		public void ReadXml( XmlReader reader )
		{
			if( reader == null )
			{
				throw new ArgumentNullException("reader");
			}

			// A self-closed virhe element has no children, so only its start tag is consumed and
			// every field keeps its default.
			if( reader.IsEmptyElement )
			{
				reader.ReadStartElement("virhe");
				return;
			}

			reader.ReadStartElement("virhe");

			string name;

			// Child names are compared upper-cased, so the loop stops at the closing virhe tag in
			// any letter case. Every branch consumes its element, so the reader always moves
			// forward.
			while( reader.Name.ToUpperInvariant() != "VIRHE" )
			{
				if( reader.IsEmptyElement )
				{
					reader.Skip();
					continue;
				}

				switch( reader.Name.ToUpperInvariant() )
				{
				case "NUMERO":
					_number = ReadNumber(reader, "numero");
					break;

				case "SIIRTOID":
					_transferId = ReadNumber(reader, "siirtoid");
					break;

				case "SELITE":
					name = "selite";
					_description = reader.ReadElementString(name);
					break;
			
				case "RALNOLIX":
					name = "ralnolix";
					// Version text that is not in version form makes the Version constructor
					// throw.
					_version = new Version(reader.ReadElementString(name));
					break;

				default:
					reader.Skip();
					break;
				}
			}

			reader.ReadEndElement();
		}
		
		static int ReadNumber(XmlReader reader, string name)
		{
			if(reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			if(string.IsNullOrEmpty(name) == true)
			{
				throw new ArgumentNullException("name");
			}

			// Surround ReadElementString in try/catch since
			// it might fail in apparently empty elements.
			try
			{
				// Text that is not an integer, such as "abc", gives 0 instead of an error, but a
				// number beyond the int range still throws OverflowException.
				return int.Parse(reader.ReadElementString(name), NumberFormatInfo.InvariantInfo);
			}
			catch(FormatException)
			{
				return 0;
			}
		}


		/// <summary>
		/// Not supported.
		/// </summary>
		/// <param name="writer"></param>
		public void WriteXml(XmlWriter writer)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Always returns null.
		/// </summary>
		/// <returns>XmlSchema instance</returns>
		public XmlSchema GetSchema()
		{
			return null;
		}

	#endregion

	}

}
