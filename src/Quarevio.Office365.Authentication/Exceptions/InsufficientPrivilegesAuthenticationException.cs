/*
 * Signals that the signed-in account lacks the rights a Graph call needs. Every constructor, the
 * deserializing one included, sets HResult to one fixed access-denied code, so the code stays the
 * same however the exception was built.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class InsufficientPrivilegesAuthenticationException : AuthenticationException
    {
        private const int HRESULTAccessDenied = -2147024891;

        public InsufficientPrivilegesAuthenticationException() => HResult = HRESULTAccessDenied;

        public InsufficientPrivilegesAuthenticationException(string message) : base(message) => HResult = HRESULTAccessDenied;

        /// <summary>
        /// This is the form the service-account and tenant helpers throw when Graph reports
        /// Authorization_RequestDenied. It takes the inner exception's full text as the message and
        /// keeps the original as InnerException.
        /// </summary>
        public InsufficientPrivilegesAuthenticationException(Exception inner) : base(inner.ToString(), inner) => HResult = HRESULTAccessDenied;

        public InsufficientPrivilegesAuthenticationException(string message, Exception inner) : base($"{message}; \r\n{inner.ToString()}", inner) => HResult = HRESULTAccessDenied;

        protected InsufficientPrivilegesAuthenticationException(
      SerializationInfo info,
      StreamingContext context) : base(info, context) => HResult = HRESULTAccessDenied;
    }
}
