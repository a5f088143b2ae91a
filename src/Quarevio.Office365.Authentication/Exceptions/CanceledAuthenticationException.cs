/*
 * Signals an authentication the user canceled. Every constructor, the deserializing one included,
 * sets HResult to the same fixed code, so callers can test the code as well as the type.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class CanceledAuthenticationException : AuthenticationException
    {
        private const int HRESULTUserCanceled = -2147023673;

        public CanceledAuthenticationException() => HResult = HRESULTUserCanceled;

        public CanceledAuthenticationException(string message) : base(message) => HResult = HRESULTUserCanceled;

        /// <summary>
        /// The inner exception's full text is appended to the message after a semicolon and a line
        /// break, so it still appears where only Message is logged.
        /// </summary>
        public CanceledAuthenticationException(string message, Exception inner) : base($"{message}; \r\n{inner.ToString()}", inner) => HResult = HRESULTUserCanceled;

        /// <summary>
        /// HResult is assigned after base deserialization, so it replaces whatever value was
        /// stored.
        /// </summary>
        protected CanceledAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context) => HResult = HRESULTUserCanceled;
    }
}
