/*
 * Holds boolean switches for validation, written by XmlSerializer as ordered child elements; an
 * element missing on read leaves the field initializer's default in place.
 */
using System;
using System.Xml.Serialization;


namespace Valvovio.Mips.Xml.Config.Settings
{
	[Serializable]
	public class ValidatorSettings
	{ 
		/// <summary>
		/// IsTest and DoConnectionTest start off, while the other three switches start on, so an
		/// empty document turns directory, attachment-folder and validation checks on.
		/// </summary>
		private bool isTest = false;
		private bool doConnectionTest = false;
		private bool isDirectoryRequired = true;
		private bool isAttachmentFolderRequired = true;
		private bool isValidation = true;

		[XmlElement (DataType = "boolean", Order=1, ElementName="IsTest")]
		public bool IsTest
		{
			get {return isTest;}
			set {isTest = value;}
		}

		[XmlElement (DataType = "boolean", Order=2, ElementName="IsDirectoryRequired")]
		public bool IsDirectoryRequired
		{
			get {return isDirectoryRequired;}
			set {isDirectoryRequired = value;}
		}

		[XmlElement (DataType = "boolean", Order=3, ElementName="IsAttachmentFolderRequired")]
		public bool IsAttachmentFolderRequired
		{
			get {return isAttachmentFolderRequired;}
			set {isAttachmentFolderRequired = value;}
		}

		[XmlElement (DataType = "boolean", Order=4, ElementName="IsValidation")]
		public bool IsValidation
		{
			get {return isValidation;}
			set {isValidation = value;}
		}

		/// <summary>
		/// DoConnectionTest is written last because of Order 5, although its field is declared
		/// second, since element order follows the Order values.
		/// </summary>
		[XmlElement (DataType = "boolean", Order=5, ElementName="DoConnectionTest")]
		public bool DoConnectionTest
		{
			get {return doConnectionTest;}
			set {doConnectionTest = value;}
		}
	}
}
