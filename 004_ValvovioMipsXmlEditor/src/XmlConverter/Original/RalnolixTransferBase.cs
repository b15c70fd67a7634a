/*
 * Gives each derived transfer type a URL and a district text, both stored in the INI through
 * IniProperty.
 */
using System;
using Valvovio.Ini;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Original
{
    public abstract class RalnolixTransferBase : TransferBase
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Uri _ralnolixUrl;
        /// <summary>
        /// Starts empty, but unlike Title in TransferBase, the setter accepts null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _districtInfo = string.Empty;

        /// <summary>
        /// Hands the type straight to TransferBase, which validates it.
        /// </summary>
        protected RalnolixTransferBase(TransferType transferType)
            : base(transferType)
        {
        }

        /// <summary>
        /// Null until assigned, with no default and no check.
        /// </summary>
        [IniProperty]
        public Uri RalnolixUrl
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _ralnolixUrl; }

            [System.Diagnostics.DebuggerStepThrough]
            set { _ralnolixUrl = value; }
        }

        [IniProperty]
        public string DistrictInfo
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _districtInfo; }

            [System.Diagnostics.DebuggerStepThrough]
            set { _districtInfo = value; }
        }
    }
}
