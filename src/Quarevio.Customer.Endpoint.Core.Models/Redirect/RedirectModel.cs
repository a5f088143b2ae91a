/*
 * Holds an optional API base address with a client id and secret; every constructor argument
 * defaults to null, so new RedirectModel() leaves all three unset.
 */
using System;

namespace Quarevio.Customer.Endpoint.Core.Models.Redirect
{
    public class RedirectModel
    {
        public Uri? BaseApiUri { get; set; }
        public string? ClientId { get; set; }
        public string? ClientSecret { get; set; }

        public RedirectModel(Uri? baseApiUri = null, string? clientId = null, string? clientSecret = null)
        {
            BaseApiUri = baseApiUri;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }
    }
}
