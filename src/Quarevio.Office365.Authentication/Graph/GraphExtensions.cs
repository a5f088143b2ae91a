/*
 * Adds a retry option with zero retries to a Graph request configuration and returns the same
 * object, so the call can be chained inside a request lambda.
 */
using Microsoft.Graph;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Http.HttpClientLibrary.Middleware.Options;

namespace Quarevio.Office365.Authentication.Graph
{
    public static class GraphExtensions
    {
        public static RequestConfiguration<T> DisableRetry<T>(this RequestConfiguration<T> requestConfiguration) where T : class, new()
        {
            requestConfiguration.Options.Add(new RetryHandlerOption { MaxRetry = 0 });
            return requestConfiguration;
        }
    }
}
