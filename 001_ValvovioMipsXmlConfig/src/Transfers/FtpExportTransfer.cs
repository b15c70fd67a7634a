/*
 * Holds the settings of an FTP export transfer as plain XML-mapped properties: two identifiers,
 * local and remote directories, two extensions, a send mode and two flags. It passes
 * TransferType.FtpExport to FtpTransferBase. The send mode is written to XML as the integer
 * SendModeInteger. The enum-typed SendMode is ignored by XmlSerializer and holds the range check.
 */
using System;


namespace Valvovio.Mips.Xml.Config.Transfers
{

	[Serializable]
	public sealed class FtpExportTransfer : FtpTransferBase
	{
		public FtpExportTransfer()
			: base(TransferType.FtpExport)
		{
		}


		#region MEMBERS

		/// <summary>
		/// Defaults are no timestamp, zipping on, send mode UNKNOWN, and strings empty rather than
		/// null.
		/// </summary>
		private bool useTimestamp = false;

		private string serviceIdentifier = string.Empty;
		private string companyCode = string.Empty;
		private SendModeType sendMode = SendModeType.UNKNOWN;
		private string attachmentsDirectory = string.Empty;
		private string remoteDirectory = String.Empty;
		private string remoteFileExtension = String.Empty;
		private string fileExtension = string.Empty;
		private bool zipped = true;
		
		#endregion
	

		#region PROPERTIES

		/// <summary>
		/// Element names are given explicitly, so renaming a property does not change the XML it
		/// reads or writes.
		/// </summary>
		[System.Xml.Serialization.XmlElement(DataType="string",  ElementName="ServiceIdentifier")]
		public string ServiceIdentifier
		{
			get{return serviceIdentifier;}
			set{serviceIdentifier = value;}
		}

		[System.Xml.Serialization.XmlElement(DataType="string", ElementName="CompanyCode")]
		public string CompanyCode
		{
			get{return companyCode;}
			set{companyCode = value;}
		}

		[System.Xml.Serialization.XmlElement(DataType="string", ElementName="FileExtension")]
		public string FileExtension
		{
			get{return fileExtension;}
			set{fileExtension = value;}
		}

		[System.Xml.Serialization.XmlElement(DataType="int", ElementName="SendMode")]
		public int SendModeInteger
		{
			// Casting an int to the enum never throws, so any integer from XML reaches the
			// SendMode setter. For example, 5 is rejected there and the old mode stays.
			get{return (int)this.SendMode;}
			set{this.SendMode = (SendModeType)value; }
		}

		[System.Xml.Serialization.XmlIgnore()]
		public SendModeType SendMode
		{
			get{return sendMode;}
			set
			{
				try
				{
					// Only -1..2 (UNKNOWN through SEND2) is stored. Any other value is dropped
					// silently, leaving UNKNOWN if nothing was set before.
					if (value >= SendModeType.UNKNOWN &&
						 value <= SendModeType.SEND2)
						sendMode = value;
				}
				catch{}
			}
		}

		

		[System.Xml.Serialization.XmlElement(DataType="string", ElementName="AttachmentsDirectory")]
		public string AttachmentsDirectory
		{
			get{return attachmentsDirectory;}
			set{attachmentsDirectory = value;}
		}



		[System.Xml.Serialization.XmlElement(DataType="string", ElementName="RemoteDirectory")]
		public string RemoteDirectory
		{
			get{return remoteDirectory;}
			set{remoteDirectory = value;}
		}

		[System.Xml.Serialization.XmlElement(DataType="string", ElementName="RemoteFileExtension")]
		public string RemoteFileExtension
		{
			get{return remoteFileExtension; }
			set{remoteFileExtension = value; }
		}

		[System.Xml.Serialization.XmlElement(DataType="boolean", ElementName="UseTimestamp")]
		public bool UseTimestamp
		{
			get{return useTimestamp;}
			set{useTimestamp= value;}
		}

		[System.Xml.Serialization.XmlElement(DataType = "boolean", ElementName = "Zipped")]
		public bool Zipped
		{
			get { return zipped; }
			set { zipped = value; }
		}

		#endregion

	}
}
