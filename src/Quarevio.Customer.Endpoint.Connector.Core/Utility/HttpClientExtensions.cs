/*
 * Extension methods that send JSON requests with bearer authorization and return the response body
 * as a string or as a deserialized object. Each public overload funnels into one private string
 * sender. That sender gzips any body and adds tracing, compression and caching headers. It then
 * goes through a helper that retries once with a fresh token after a 401. A 404 may be turned into
 * null, a 304 answered from an ETag cache, and any other non-success status raises
 * HttpRequestException, while a successful body is stored under its ETag when a cache is supplied.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.Net.Http.Headers;
using Newtonsoft.Json;
using Quarevio.Core.Extensions;
using Quarevio.Core.Http;
using Quarevio.Customer.Endpoint.Connector.Core.Authorization;

namespace Quarevio.Customer.Endpoint.Connector.Core.Utility;

public static class HttpClientExtensions
{
    public static Task<string?> SendAsync(
        this HttpClient httpClient, HttpMethod method, Uri requestUri, ITokenRetriever tokenRetriever,
        CancellationToken cancellationToken, bool treatNotFoundAsNull = false,
        Dictionary<string, string>? customHeaders = null)
        => SendAsync(httpClient, method, requestUri, json: null, cacheSettings: null,
            tokenRetriever: tokenRetriever, cancellationToken: cancellationToken,
            treatNotFoundAsNull: treatNotFoundAsNull, customHeaders: customHeaders);

    public static Task<string?> SendAsync(
        this HttpClient httpClient, HttpMethod method, Uri requestUri, string? json, ITokenRetriever tokenRetriever,
        CancellationToken cancellationToken, bool treatNotFoundAsNull = false,
        Dictionary<string, string>? customHeaders = null)
        => SendAsync(httpClient, method, requestUri, json, cacheSettings: null,
            tokenRetriever: tokenRetriever, cancellationToken: cancellationToken,
            treatNotFoundAsNull: treatNotFoundAsNull, customHeaders: customHeaders);

    /// <summary>
    /// Serializes the payload with Newtonsoft.Json and sends it as the body; a string argument
    /// picks the string overload instead, so it is not serialized twice.
    /// </summary>
    public static Task<string?> SendAsync(
        this HttpClient httpClient, HttpMethod method, Uri requestUri, object payload,
        ITokenRetriever tokenRetriever, CancellationToken cancellationToken,
        bool treatNotFoundAsNull = false, Dictionary<string, string>? customHeaders = null)
    {
        var json = JsonConvert.SerializeObject(payload) ??
                   throw new InvalidOperationException("Payload JSON serialization failed");
        return SendAsync(httpClient, method, requestUri, json, cacheSettings: null,
            tokenRetriever: tokenRetriever, cancellationToken: cancellationToken,
            treatNotFoundAsNull: treatNotFoundAsNull, customHeaders: customHeaders);
    }

    public static Task<T?> SendAsync<T>(
        this HttpClient httpClient, HttpMethod method, Uri requestUri, ITokenRetriever tokenRetriever,
        CancellationToken cancellationToken, bool treatNotFoundAsNull = false,
        HttpClientCacheSettings? cacheSettings = null, Dictionary<string, string>? customHeaders = null)
        where T : class
        => SendAsync<T>(httpClient, method, requestUri, json: null, cacheSettings,
            tokenRetriever, cancellationToken,
            treatNotFoundAsNull, customHeaders);

    public static Task<T?> SendAsync<T>(
        this HttpClient httpClient, HttpMethod method, Uri requestUri, string? json, ITokenRetriever tokenRetriever,
        CancellationToken cancellationToken, bool treatNotFoundAsNull = false,
        HttpClientCacheSettings? cacheSettings = null, Dictionary<string, string>? customHeaders = null)
        where T : class
        => SendAsync<T>(httpClient, method, requestUri, json, cacheSettings,
            tokenRetriever, cancellationToken,
            treatNotFoundAsNull, customHeaders);

    public static Task<T?> SendAsync<T>(
        this HttpClient httpClient, HttpMethod method, Uri requestUri, object payload,
        ITokenRetriever tokenRetriever, CancellationToken cancellationToken,
        bool treatNotFoundAsNull = false, HttpClientCacheSettings? cacheSettings = null,
        Dictionary<string, string>? customHeaders = null)
        where T : class
    {
        var json = JsonConvert.SerializeObject(payload) ??
                   throw new InvalidOperationException("Payload JSON serialization failed");
        return SendAsync<T>(httpClient, method, requestUri, json, cacheSettings,
            tokenRetriever, cancellationToken,
            treatNotFoundAsNull, customHeaders);
    }

    /// <summary>
    /// Returns null only for a 404 when treatNotFoundAsNull is set; otherwise the body string is
    /// deserialized into T.
    /// </summary>
    private static async Task<T?> SendAsync<T>(this HttpClient httpClient, HttpMethod method, Uri requestUri,
        string? json, HttpClientCacheSettings? cacheSettings, ITokenRetriever tokenRetriever,
        CancellationToken cancellationToken, bool treatNotFoundAsNull = false,
        Dictionary<string, string>? customHeaders = null)
        where T : class
    {
        var response = await httpClient.SendAsync(method, requestUri, json: json, cacheSettings: cacheSettings,
            tokenRetriever: tokenRetriever, cancellationToken: cancellationToken,
            treatNotFoundAsNull: treatNotFoundAsNull, customHeaders: customHeaders);

        if (treatNotFoundAsNull && response == null)
        {
            return null;
        }

        return JsonConvert.DeserializeObject<T>(response ?? throw new InvalidOperationException("Response is null"));
    }

    private static async Task<string?> SendAsync(this HttpClient httpClient, HttpMethod method, Uri requestUri,
        string? json, HttpClientCacheSettings? cacheSettings, ITokenRetriever tokenRetriever,
        CancellationToken cancellationToken, bool treatNotFoundAsNull = false,
        Dictionary<string, string>? customHeaders = null)
    {
        using var request = new HttpRequestMessage(method, requestUri);

        if (json != null)
        {
            // The body is always sent as gzip-compressed JSON; callers cannot send an uncompressed
            // body.
            request.Content = json.CreateGZipContent();
        }

        if (cacheSettings?.CachedValue != null)
        {
            // Sending the cached ETag lets the server answer 304 Not Modified instead of resending
            // the body.
            request.Headers.TryAddWithoutValidation(HeaderNames.IfNoneMatch, cacheSettings.CachedValue.ETag);
        }

        request.AddApplicationInsights();
        request.Headers.TryAddWithoutValidation(HeaderNames.AcceptEncoding, "gzip");

        if (customHeaders != null)
        {
            foreach (var customHeader in customHeaders)
            {
                // Headers with null or empty values are skipped; Add, unlike
                // TryAddWithoutValidation, throws on a name that is invalid for request headers.
                if (!string.IsNullOrEmpty(customHeader.Value))
                {
                    request.Headers.Add(customHeader.Key, customHeader.Value);
                }
            }
        }

        using var response = await httpClient.SendAsync(request, tokenRetriever, cancellationToken);

        // The 404 check comes before EnsureSuccessStatusCode, which would otherwise throw.
        if (treatNotFoundAsNull && response.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }

        // A 304 is only served from the cache when a cached value exists; without one it falls
        // through to EnsureSuccessStatusCode and throws, as 304 is not a success code.
        if (cacheSettings?.CachedValue != null && response.StatusCode == HttpStatusCode.NotModified)
        {
            return cacheSettings.CachedValue.Value;
        }

        response.EnsureSuccessStatusCode();

        // Use content only if available in response
        var result = string.Empty;

        if (response.Content != null)
        {
            using var contentStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

            response.Content.Headers.TryGetValues(HeaderNames.ContentEncoding, out var encodings);
            // The first Content-Encoding value, or null, is passed along so the stream can be read
            // according to how the server encoded it.
            result = await contentStream.ReadAsStringAsync(encodings?.FirstOrDefault(), cancellationToken);
        }

        // Caching only happens on success with an ETag present; an empty body is cached too.
        if (cacheSettings != null && response.Headers.TryGetValues(HeaderNames.ETag, out var eTags))
        {
            // Single throws if the response carries more than one ETag value.
            var eTag = eTags?.Single();
            if (eTag != null)
            {
                // The setter writes to the memory cache under the settings' key; this settings
                // instance keeps returning the value it read when it was built.
                cacheSettings.CachedValue = new HttpClientCache(eTag, result);
            }
        }

        return result;
    }

    /// <summary>
    /// Authorizes and sends the request; on a 401 it retries exactly once with a new token and
    /// returns the second response whatever its status.
    /// </summary>
    private static async Task<HttpResponseMessage> SendAsync(this HttpClient httpClient, HttpRequestMessage request,
        ITokenRetriever tokenRetriever, CancellationToken cancellationToken)
    {
        HttpResponseMessage? response = null;

        try
        {
            await request.AddAuthorizationAsync(tokenRetriever, cancellationToken);
            response = await httpClient.SendAsync(request, cancellationToken);
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                response.Dispose();

                // HttpClient will not send a request message twice, so the retry uses a clone. The
                // stale first response is disposed first, and the token is reset before the clone
                // is authorized.
                using var retryRequest = await request.CloneAsync();
                await tokenRetriever.ResetTokenAsync();
                await retryRequest.AddAuthorizationAsync(tokenRetriever, cancellationToken);
                response = await httpClient.SendAsync(retryRequest, cancellationToken);
            }
        }
        catch (Exception)
        {
            // On any failure, including one from token retrieval, a response already received is
            // disposed before the exception is rethrown.
            response?.Dispose();

            throw;
        }

        return response;
    }
}
