/*
 * Only names a distinct kind of AuthenticationException; it holds no fields, and each constructor
 * defers to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class PermissionsMismatchAuthenticationException : AuthenticationException
    {
        public PermissionsMismatchAuthenticationException()
            : base()
        {

        }

        public PermissionsMismatchAuthenticationException(string message)
            : base(message)
        {

        }

        public PermissionsMismatchAuthenticationException(string message, Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// Needed when a Serializable exception is deserialized; restoring its state happens
        /// entirely in the base types.
        /// </summary>
        protected PermissionsMismatchAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
