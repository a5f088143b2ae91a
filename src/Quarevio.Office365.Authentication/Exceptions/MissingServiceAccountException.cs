/*
 * Subtype of AuthenticationException with no extra state, and all four constructors forward
 * straight to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class MissingServiceAccountException : AuthenticationException
    {
        public MissingServiceAccountException()
            : base()
        {

        }

        public MissingServiceAccountException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// The base appends inner.ToString() after a semicolon and line break, so the final Message
        /// holds both texts.
        /// </summary>
        public MissingServiceAccountException(string message, Exception inner)
            : base(message, inner)
        {

        }

        protected MissingServiceAccountException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }
}
