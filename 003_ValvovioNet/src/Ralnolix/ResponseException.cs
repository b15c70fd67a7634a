/*
 * Exception type for error replies from the server, with the reply carried in the message. A
 * second field for the reply text is set only by a constructor marked obsolete as an error, and
 * read only by a property marked the same way, so C# code compiled against this type leaves it
 * null. Serialization passes straight through to the base Exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Valvovio.Net.Ralnolix
{
    /// <summary>
    /// Is thrown when an error response is returned from the ralnolix server.
    /// </summary>
    [Serializable]
    public class ResponseException : Exception
    {
        /// <summary>
        /// Set only by the three-argument constructor; every other constructor leaves it null.
        /// </summary>
        private string _response;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseException"/> class.
        /// </summary>
        public ResponseException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseException"/> class with the
        /// specified exception message.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public ResponseException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializez a new instance of the <see cref="ResponseException"/> class with the
        /// specified message and inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ResponseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initialized a new instance of the <see cref="ResponseException"/> class with the specified
        /// exception message, response and inner exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="response">The response.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <exception cref="ArgumentNullException">
        /// <para>The <paramref name="response"/> is <b>null</b>.</para>
        /// </exception>
        [Obsolete("Place response to message.", true)]
        public ResponseException(string message, string response, Exception innerException) : base(message, innerException)
        {
            // The Obsolete error flag makes C# code that calls this constructor fail to compile.
            // When it does run, a null response throws; otherwise the text is kept in _response.
            if (response is null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            _response = response;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseException"/> class with the specified
        /// <see cref="SerializationInfo"/> and <see cref="StreamingContext"/>.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized
        /// object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual
        /// information about the source or destination.</param>
        protected ResponseException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="SerializationInfo"/> with information
        /// about the exception.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized
        /// object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual
        /// information about the source on destination.</param>
        /// <exception cref="ArgumentNullException">
        /// <para>The <paramref name="info"/> parameter is a <b>null</b>.</para>
        /// </exception>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Adds nothing of its own, so only the base Exception fields, including the message,
            // are written. The base throws ArgumentNullException for a null info, and the
            // SecurityPermission demand requires callers to hold the serialization formatter
            // permission.
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Gets the response causing this exception to be thrown.
        /// </summary>
        [Obsolete("Use Message property isntead.", true)]
        public string Response
        {
            get
            {
                // Returns the field set by the obsolete constructor; calling this getter from C#
                // fails to compile because of the Obsolete error flag.
                return _response;
            }
        }
    }
}
