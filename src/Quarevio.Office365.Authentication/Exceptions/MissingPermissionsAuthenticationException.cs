/*
 * Adds no members beyond AuthenticationException; the type alone lets a handler tell this failure
 * apart from its siblings.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class MissingPermissionsAuthenticationException : AuthenticationException
    {
        public MissingPermissionsAuthenticationException()
            : base()
        {

        }

        public MissingPermissionsAuthenticationException(string message)
            : base(message)
        {

        }

        public MissingPermissionsAuthenticationException(string message, Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// Rebuilds the exception from serialized data; the Serializable attribute is paired with
        /// this protected constructor.
        /// </summary>
        protected MissingPermissionsAuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
