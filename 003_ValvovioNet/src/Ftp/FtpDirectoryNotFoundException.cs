namespace Valvovio.Net.Ftp
{
    using System;
    using System.Runtime.Serialization;

    /// <summary/>
    [Serializable]
    public class FtpDirectoryNotFoundException : FtpException
    {
        /// <summary/>
        public FtpDirectoryNotFoundException()
        {
        }

        /// <summary/>
        public FtpDirectoryNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary/>
        public FtpDirectoryNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary/>
        protected FtpDirectoryNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
