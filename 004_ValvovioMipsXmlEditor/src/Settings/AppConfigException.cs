/*
 * Exception raised by AppconfigSettings when loading its settings fails; it adds no members beyond
 * the usual constructors.
 */
using System;

namespace Valvovio.Mips.Xml.Editor.Settings
{
    [Serializable]
    public class AppConfigException : Exception
    {
        public AppConfigException() { }
        public AppConfigException(string message) : base(message) { }
        public AppConfigException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Lets the runtime rebuild the exception during serialization, to match the Serializable
        /// attribute.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        protected AppConfigException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
