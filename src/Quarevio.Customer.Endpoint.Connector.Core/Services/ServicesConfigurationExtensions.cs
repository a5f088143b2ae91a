/*
 * Registers a typed HTTP client whose base address comes from ApiRouteBuilder and whose requests
 * pass through two nested Polly retry policies. The outer policy retries HTTP 429 responses up to
 * four times and honours Retry-After. The inner one retries network failures, transient HTTP
 * errors and status 499 up to three times. Because the inner policy runs inside each outer
 * attempt, one call can send up to 5 × 4 = 20 requests.
 */
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Polly;
using Polly.Extensions.Http;
using Quarevio.Customer.Endpoint.Connector.Core.Routing;
using Quarevio.Http.Core;

namespace Quarevio.Customer.Endpoint.Connector.Core.Services;

public static class ServicesConfigurationExtensions
{
    public static void AddApiClient<TClient, TImplementation>(
        this IServiceCollection services, Uri baseApiUri, string clientId, ApiType api)
        where TClient : class
        where TImplementation : class, TClient
    {
        // Policy to handle HTTP 429 - Wait.
        var retryPolicy = Policy
            .HandleResult<HttpResponseMessage>(x => x.StatusCode == HttpStatusCode.TooManyRequests)
            .WaitAndRetryAsync(4, (retryCount, response, context) =>
                {
                    // Retry-After may be a number of seconds or an HTTP date; a date already in
                    // the past yields no wait.
                    if (response.Result != null && response.Result.Headers.TryGetValues("Retry-After", out var retryAfterValues))
                    {
                        var retryAfterStatement = retryAfterValues?.FirstOrDefault();
                        if (retryAfterStatement != null)
                        {
                            if (int.TryParse(retryAfterStatement, out int retryAfterSeconds))
                            {
                                return TimeSpan.FromSeconds(retryAfterSeconds);
                            }
                            else if (DateTimeOffset.TryParse(retryAfterStatement, out DateTimeOffset retryAfterDate))
                            {
                                var timeSpan = retryAfterDate - DateTimeOffset.UtcNow;
                                return timeSpan > TimeSpan.Zero ? timeSpan : TimeSpan.Zero;
                            }
                        }
                    }

                    // Without a usable header, waits 2^retryCount × 3 s: 6, 12, 24 and 48 s for
                    // retries 1 to 4.
                    return TimeSpan.FromMilliseconds(Math.Pow(2, retryCount) * TimeSpan.FromSeconds(3).TotalMilliseconds);
                }, (_, _, _, _) => Task.CompletedTask
            );

        // https://docs.microsoft.com/en-us/azure/architecture/antipatterns/retry-storm/.
        // Just to be sure..
        var handleTransientErrorPolicy = Policy.Handle<HttpRequestException>()
            .OrTransientHttpError()
            .OrResult(r => r.StatusCode == (HttpStatusCode)499);

        // Transient retries wait 2^retryCount × 2 s: 4, 8 and 16 s.
        var retryHandleTransientErrorPolicy = handleTransientErrorPolicy
            .WaitAndRetryAsync(3, (retryCount) => TimeSpan.FromMilliseconds(Math.Pow(2, retryCount) * TimeSpan.FromSeconds(2).TotalMilliseconds));

        // Combine the HTTP 429 policy with the transient error retry policy.
        var mainPolicy = retryPolicy.WrapAsync(retryHandleTransientErrorPolicy);

        services.TryAddHttpClient<TClient, TImplementation>(x =>
            {
                // The base address depends on whether baseApiUri is the default local manager
                // address; see ApiRouteBuilder.Build.
                x.BaseAddress = ApiRouteBuilder.Build(baseApiUri, clientId, api);
            },
            builder =>
            {
                builder.AddPolicyHandler(mainPolicy);
            });
    }
}
