/*
 * Another type-only subclass of AuthenticationException; all constructors hand their arguments to
 * the base untouched.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class UnknownTenantAuthenticationException : AuthenticationException
    {
        public UnknownTenantAuthenticationException()
            : base()
        {

        }

        public UnknownTenantAuthenticationException(string message)
            : base(message)
        {

        }

        public UnknownTenantAuthenticationException(string message, Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// Lets runtime serialization rebuild the exception, with all fields restored by the base
        /// constructors.
        /// </summary>
        protected UnknownTenantAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
