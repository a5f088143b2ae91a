/*
 * A field-less AuthenticationException subtype whose constructors defer to the base, so catch
 * blocks can select this case by type.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class TokenExpiredAuthenticationException : AuthenticationException
    {
        public TokenExpiredAuthenticationException()
            : base()
        {

        }

        public TokenExpiredAuthenticationException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Inner must not be null, since the base calls its ToString when building the message.
        /// </summary>
        public TokenExpiredAuthenticationException(string message, Exception inner)
            : base(message, inner)
        {

        }

        protected TokenExpiredAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
