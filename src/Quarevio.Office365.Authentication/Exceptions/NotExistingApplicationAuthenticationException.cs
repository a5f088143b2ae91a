/*
 * Distinguishes this failure from other AuthenticationException cases by type only; every
 * constructor passes its arguments through unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class NotExistingApplicationAuthenticationException : AuthenticationException
    {
        public NotExistingApplicationAuthenticationException()
            : base()
        {

        }

        public NotExistingApplicationAuthenticationException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Message ends up as this message, a separator, then the inner exception's ToString
        /// output, stack trace included.
        /// </summary>
        public NotExistingApplicationAuthenticationException(string message, Exception inner)
            : base(message, inner)
        {

        }

        protected NotExistingApplicationAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
