using System;
using System.Runtime.Serialization;

namespace Valvovio.Net.Ftp
{
    /// <summary>
    /// Represents FTP data socket exceptions.
    /// </summary>
    [Serializable]
    public class FtpDataSocketException : FtpException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FtpException"/> class.
        /// </summary>
        public FtpDataSocketException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public FtpDataSocketException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpException"/> class with a specified error message and a reference to the inner exception
        /// that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference,
        /// the current exception is raised in a catch block that handles the inner exception.</param>
        public FtpDataSocketException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:SerializationInfo"/> that holds the serialized object data about the object being thrown./></param>
        /// <param name="context">The <see cref="T:StreamingContext"/> contextual information about the source or destination./</param>
        protected FtpDataSocketException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
