using Microsoft.Graph;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensibility;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Quarevio.Office365.Authentication.Azure
{
    /// <summary>
    /// The one setting that routes MSAL's and Graph's traffic to a stand-in of Microsoft's identity platform and Graph:
    /// the environment variable QUAREVIO_MICROSOFTONLINE_URL (e.g. http://127.0.0.1:5000), read on every use. When it is
    /// set, requests built for https://login.microsoftonline.com and https://graph.microsoft.com go to that address with
    /// path and query unchanged, and the interactive sign-in is played by the stand-in instead of a browser. When it is
    /// not set, MSAL and Graph are left exactly as they are.
    /// </summary>
    public static class MicrosoftOnlineRoute
    {
        public const string Setting = "QUAREVIO_MICROSOFTONLINE_URL";

        private static Uri Target => Environment.GetEnvironmentVariable(Setting) is { Length: > 0 } url ? new Uri(url) : null;

        public static T WithMicrosoftOnlineRoute<T>(this BaseAbstractApplicationBuilder<T> builder) where T : BaseAbstractApplicationBuilder<T>
        {
            return Target is { } target ? builder.WithHttpClientFactory(new HttpClientFactory(target)) : (T)builder;
        }

        public static AcquireTokenInteractiveParameterBuilder WithMicrosoftOnlineRoute(this AcquireTokenInteractiveParameterBuilder builder)
        {
            return Target is { } target ? builder.WithCustomWebUi(new StandInBrowser(target)) : builder;
        }

        /// <summary>The HttpClient for Graph: null (Graph builds its own) unless the setting is given.</summary>
        public static HttpClient GraphHttpClient()
        {
            return Target is { } target ? GraphClientFactory.Create(finalHandler: new RouteHandler(target)) : null;
        }

        private sealed class RouteHandler : HttpClientHandler
        {
            private readonly Uri _target;

            public RouteHandler(Uri target) => _target = target;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                request.RequestUri = new UriBuilder(request.RequestUri) { Scheme = _target.Scheme, Host = _target.Host, Port = _target.Port }.Uri;
                return base.SendAsync(request, cancellationToken);
            }
        }

        private sealed class HttpClientFactory : IMsalHttpClientFactory
        {
            private readonly HttpClient _client;

            public HttpClientFactory(Uri target) => _client = new HttpClient(new RouteHandler(target));

            public HttpClient GetHttpClient() => _client;
        }

        /// <summary>
        /// Opens the authorize page at the stand-in, which plays the user, and returns the reply URL it redirects to.
        /// A page that sends the browser nowhere leaves the user only to close the window, which MSAL reports as a
        /// canceled authentication.
        /// </summary>
        private sealed class StandInBrowser : ICustomWebUi
        {
            private readonly Uri _target;

            public StandInBrowser(Uri target) => _target = target;

            public async Task<Uri> AcquireAuthorizationCodeAsync(Uri authorizationUri, Uri redirectUri, CancellationToken cancellationToken)
            {
                using var client = new HttpClient(new RouteHandler(_target) { AllowAutoRedirect = false });
                using var response = await client.GetAsync(authorizationUri, cancellationToken).ConfigureAwait(false);
                return response.Headers.Location
                    ?? throw new MsalClientException(MsalError.AuthenticationCanceledError, await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
    }
}
