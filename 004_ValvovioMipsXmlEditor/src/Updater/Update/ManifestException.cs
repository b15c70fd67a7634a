/*
 * A serializable exception that adds no data of its own: its constructors pass the message, the
 * inner exception or the serialization data straight to Exception.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Valvovio.Mips.Xml.Editor.Updater.Update
{
    [Serializable]
    public class ManifestException : Exception
    {

        public ManifestException() : base() { }
        public ManifestException(string message) : base(message) { }
        public ManifestException(string message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// This serialization constructor lets a [Serializable] exception be rebuilt from
        /// serialized data.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        protected ManifestException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

    }
}
