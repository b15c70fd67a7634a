/*
 * An FtpException subtype for errors tied to a specific FTP command. The constructors pass
 * straight to the base, and the protected one restores the exception from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Valvovio.Net.Ftp
{

    /// <summary>
    /// Exception class for FTP-command-specific errors.
    /// </summary>
    [Serializable]
    public class FtpCommandException : FtpException
    {
        public FtpCommandException()
		{
		}

        public FtpCommandException(string message)
            : base( message )
		{
		}

        public FtpCommandException(string message, Exception innerException)
            : base(message, innerException)
		{
		}

        protected FtpCommandException(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		}
    }


}
