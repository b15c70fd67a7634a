/*
 * The root of the INI transfer entries: it fixes a transfer type at construction and keeps the
 * enabled flag, title and directory shared by every entry. Title and Directory start empty and
 * refuse null, so they are never null.
 */
using System;
using Valvovio.Ini;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Original
{
    public abstract class TransferBase
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TransferType _transferType;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _enabled;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _title;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _directory;

        protected TransferBase(TransferType transferType)
        {
            // Rejects values outside the enum, such as a cast from an undefined number, as well as
            // the None member; both cases throw ArgumentNullException naming transferType.
            if (!Enum.IsDefined(typeof(TransferType), transferType) ||
                transferType == TransferType.None)
            {
                throw new ArgumentNullException("transferType");
            }

            _transferType = transferType;

            _title = string.Empty;
            _directory = string.Empty;
        }

        /// <summary>
        /// Read-only and not an IniProperty, so the type comes only from the subclass constructor.
        /// </summary>
        public TransferType TransferType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _transferType; }
        }

        /// <summary>
        /// Starts false until the INI or other code sets it.
        /// </summary>
        [IniProperty]
        public bool Enabled
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _enabled; }

            [System.Diagnostics.DebuggerStepThrough]
            set { _enabled = value; }
        }

        [IniProperty]
        public string Title
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _title; }

            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Refusing null keeps the non-null rule set in the constructor; an empty string is
                // still allowed.
                if (value == null) throw new ArgumentNullException("value");
                _title = value;
            }
        }

        [IniProperty]
        public string Directory
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _directory;
            }

            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                // The same null rule as Title.
                if (value == null) throw new ArgumentNullException("value");
                _directory = value;
            }
        }
    }
}
