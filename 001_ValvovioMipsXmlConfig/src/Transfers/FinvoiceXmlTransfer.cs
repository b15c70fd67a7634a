/*
 * Describes a Finvoice XML transfer: the HTTP transfer base is built with
 * TransferType.FinvoiceXml, and the class adds an identifier and a RequirePdf flag, both
 * serialized as XML elements.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Diagnostics;

namespace Valvovio.Mips.Xml.Config.Transfers
{
	[Serializable()]
	public sealed class FinvoiceXmlTransfer : HttpTransferBase
	{
		#region Private fields

		/// <summary>
		/// Fields are hidden from debugger views so only the properties show; they start as false
		/// and an empty string.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool requirePdf = false;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string finvoiceIdentifier = String.Empty;

		#endregion

		#region Constructors	
		
		public FinvoiceXmlTransfer():base(TransferType.FinvoiceXml)
		{}

		#endregion		
		
		#region Public properties
		
		[XmlElement(ElementName="FinvoiceIdentifier", DataType="string")]
		public string FinvoiceIdentifier
		{
			[DebuggerStepThrough]
			get { return finvoiceIdentifier; }
			[DebuggerStepThrough]
			set { finvoiceIdentifier = value; }
		}
		
		[XmlElement(ElementName="RequirePdf", DataType="boolean")]
		public bool RequirePdf
		{
			[DebuggerStepThrough]
			get { return requirePdf; }
			[DebuggerStepThrough]
			set { requirePdf = value; }
		}

		#endregion
	}
}
