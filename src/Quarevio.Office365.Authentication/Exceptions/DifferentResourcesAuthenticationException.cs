/*
 * Carries no data of its own and only narrows AuthenticationException, so callers can catch this
 * case separately.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class DifferentResourcesAuthenticationException : AuthenticationException
    {
        public DifferentResourcesAuthenticationException()
            : base()
        {

        }

        public DifferentResourcesAuthenticationException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Through the base constructor, the message gains the inner exception's full text, so
        /// inner must not be null.
        /// </summary>
        public DifferentResourcesAuthenticationException(string message, Exception inner)
            : base(message, inner)
        {

        }

        protected DifferentResourcesAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
