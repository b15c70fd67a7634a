/*
 * Describes a file-collector transfer, passing TransferType.FileCollector to the base constructor
 * and holding folders, a send mode, a file extension and mapped-drive credentials that
 * XmlSerializer reads and writes as elements. The send mode goes through the XML as an integer:
 * SendModeInteger casts to and from SendModeType and hands each read value to the SendMode setter,
 * which applies the range check.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Valvovio.Mips.Xml.Config.Transfers
{
	[Serializable]
	public sealed class FileCollectorTransfer : TransferBase
	{
		private bool useMapping = false;

		/// <summary>
		/// Hides targetFolder from the debugger's variable windows, but its value still shows
		/// through the TargetFolder property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string targetFolder = String.Empty;
		private string attachmentsDirectory = String.Empty;
		private string logDirectory = String.Empty;
		private SendModeType sendMode = SendModeType.UNKNOWN;
		private string fileExtension = String.Empty;
		private string domainUser = String.Empty;
		private string password = String.Empty;
		private string driveletter = String.Empty;

		public FileCollectorTransfer() : base (TransferType.FileCollector)
		{
		}
		
		[XmlElement (DataType = "string", ElementName = "TargetFolder")]
		public string TargetFolder 
		{
			get {return targetFolder;}
			set {targetFolder = value;}
		}

		[XmlElement (DataType = "string", ElementName = "AttachmentsDirectory")]
		public string AttachmentsDirectory 
		{
			get {return attachmentsDirectory;}
			set {attachmentsDirectory = value;}
		}

		[XmlElement (DataType = "string", ElementName = "LogDirectory")]
		public string LogDirectory 
		{
			get {return logDirectory;}
			set {logDirectory = value;}
		}


		/// <summary>
		/// A number outside the UNKNOWN to SEND2 range read from XML, for example 99, is dropped by
		/// the SendMode setter, so the earlier mode, UNKNOWN by default, is kept.
		/// </summary>
		[XmlElement (DataType = "int", ElementName = "SendMode")]
		public int SendModeInteger
		{
			get {return (int) SendMode;}
			set {SendMode = (SendModeType)value;}
		}

		[XmlIgnore]
		public SendModeType SendMode
		{
			get {return sendMode;}
			set 
			{
				try
				{
					// The enum values are compared by their underlying numbers, so this accepts
					// only values between UNKNOWN and SEND2 inclusive.
					if (value >= SendModeType.UNKNOWN && value <= SendModeType.SEND2) sendMode = value;
				}
				catch
				{
					// do nothing
				}
			}
		}
		
		[XmlElement (DataType = "string", ElementName = "FileExtension")]
		public string FileExtension
		{
			get {return fileExtension;}
			set {fileExtension =value;}
		}

		[XmlElement (DataType = "boolean", ElementName = "UseMapping")]
		public bool UseMapping 
		{
			get {return useMapping;}
			set {useMapping = value;}
		}

		[XmlElement (DataType = "string", ElementName = "DomainUser")]
		public string DomainUser
		{
			get {return domainUser;}
			set {domainUser = value;}
		}

		[XmlElement (DataType = "string", ElementName = "Password")]
		public string Password
		{
			get {return password;}
			set {password = value;}
		}

		[XmlElement (DataType = "string", ElementName = "DriveLetter")]
		public string Driveletter
		{
			get {return driveletter;}
			set {driveletter = value;}
		}
	}
}
