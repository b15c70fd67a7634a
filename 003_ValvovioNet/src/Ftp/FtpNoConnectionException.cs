/*
 * An FtpException subtype that callers can catch apart from other FTP errors. The constructors
 * pass straight to the base, and the protected one rebuilds the exception from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Valvovio.Net.Ftp
{
    /// <summary>
    /// Exception class for errors that occur when there is no connection to a FTP-server.
    /// </summary>
    [Serializable]
    public class FtpNoConnectionException : FtpException
    {
        public FtpNoConnectionException()
		{
		}

        public FtpNoConnectionException(string message)
            : base(message)
		{
		}

        public FtpNoConnectionException(string message, Exception innerException)
            : base(message, innerException)
		{
		}

        protected FtpNoConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		}
    }
}
