/*
 * Exception for failures reported by the mail service, with a constructor that turns a service
 * response message into readable text through ParseMessage.
 */
using System;
using System.Security.Permissions;
using Valvovio.Net.Mail.Exchange.ExchangeWebServices;

namespace Valvovio.Net.Mail.Exchange.Exceptions
{
    /// <summary>
    /// Represents Exchange related exceptions.
    /// </summary>
    [Serializable]
    public class ExchangeException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeException"/> class.
        /// </summary>
        public ExchangeException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeException"/> class with a specified error message.
        /// </summary>
        public ExchangeException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeException"/> class from a response message.
        /// </summary>
        public ExchangeException(ResponseMessageType responseMessage)
            : base(ParseMessage(responseMessage))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeException"/> class with a specified error message and inner exception.
        /// </summary>
        public ExchangeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeException"/> class with serialized data.
        /// </summary>
        protected ExchangeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Builds the message from the response code and the response text; a null responseMessage
        /// throws NullReferenceException while the constructor arguments are evaluated.
        /// </summary>
        private static string ParseMessage(ResponseMessageType responseMessage)
        {
            // For a code printing as C and text T, the result is "ResponseCode: C", a platform
            // newline, then "MessageText:T", with no space after the colon on the second line.
            string result = "ResponseCode: " + responseMessage.ResponseCode.ToString() + Environment.NewLine;
            result += "MessageText:" + responseMessage.MessageText;

            // A null MessageText leaves the second line ending after the colon, since string
            // concatenation treats null as empty.
            return result;
        }
    }
}
