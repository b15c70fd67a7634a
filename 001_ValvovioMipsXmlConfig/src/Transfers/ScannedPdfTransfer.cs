/*
 * Holds the settings of one scanned-PDF HTTP transfer for XML serialization. The base class is
 * given the transfer type, and DistrictInfo is written as its own element. The Guid key lives in a
 * field but is serialized only as text through GuidString, which formats it on write and parses it
 * back on read.
 */
using System;
using Valvovio.Net;
using System.Xml.Serialization;

namespace Valvovio.Mips.Xml.Config.Transfers
{
    [Serializable()]
    public sealed class ScannedPdfTransfer : HttpTransferBase
    {
        /// <summary>
        /// This constructor is for serialization only!
        /// </summary>
        public ScannedPdfTransfer() : base(TransferType.ScannedPdf)
        { }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Guid transferKey = System.Guid.Empty;

        /// <summary>
        /// Kept out of the XML so the key is not written twice; GuidString carries it instead.
        /// </summary>
        [XmlIgnore()]
        public System.Guid TransferKey
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.transferKey; }
            [System.Diagnostics.DebuggerStepThrough]
            set { this.transferKey = value; }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string districtInfo = String.Empty;

        [XmlElement(ElementName = "DistrictInfo", DataType = "string")]
        public string DistrictInfo
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.districtInfo; }
            [System.Diagnostics.DebuggerStepThrough]
            set { this.districtInfo = value; }
        }

        /// <summary>
        /// While reading, the setter calls new Guid, which throws on null or on text that is not in
        /// a Guid format. A bad TransferKey element therefore stops deserialization.
        /// </summary>
        [XmlElement(ElementName = "TransferKey", DataType = "string")]
        public string GuidString
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TransferKey.ToString(); }
            [System.Diagnostics.DebuggerStepThrough]
            set { TransferKey = new System.Guid(value); }
        }
    }
}
