/*
 * Adds nothing to AuthenticationException except a separate type that handlers can catch on its
 * own.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class UnknownPermissionAuthenticationException : AuthenticationException
    {
        public UnknownPermissionAuthenticationException()
            : base()
        {

        }

        public UnknownPermissionAuthenticationException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// As in the base, the inner exception's text is folded into Message, and the exception is
        /// also kept as InnerException.
        /// </summary>
        public UnknownPermissionAuthenticationException(string message, Exception inner)
            : base(message, inner)
        {

        }

        protected UnknownPermissionAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
