/*
 * Base exception for the authentication layer, plus a helper that pulls an error code out of a
 * failed Graph or MSAL call. The helper checks an inner MSAL exception first, then an OData error,
 * then a ServiceException's raw JSON body. It returns null when none of these match or when any
 * step throws.
 */
using Microsoft.Graph;
using Microsoft.Graph.Models.ODataErrors;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;
using Quarevio.Utility.Exceptions;

namespace Quarevio.Office365.Authentication.Exceptions
{
    [Serializable]
    public class AuthenticationException : QuarevioException
    {
        public AuthenticationException()
            : base()
        {

        }

        public AuthenticationException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// The inner exception's full ToString text, stack trace included, is appended to the
        /// message, so inner must not be null.
        /// </summary>
        public AuthenticationException(string message, Exception inner)
            : base(message + "; \r\n" + inner.ToString(), inner)
        {

        }

        protected AuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public static string ParseMicrosoftGraphErrorCode(Exception ex)
        {
            try
            {
                if (ex.InnerException is MsalException msal)
                {
                    return msal.ErrorCode;
                }

                if (ex is ODataError odata)
                {
                    return odata.Error?.Code;
                }

                if (ex is ServiceException graph)
                {
                    // Unparsable JSON, or a path that selects nothing, throws here, and the catch
                    // turns that into null.
                    return JObject.Parse(graph.RawResponseBody).SelectToken("$...code").ToObject<string>();
                }
            }
            catch (Exception)
            {
                //something happened, so fail silently
            }

            return null;
        }
    }
}
