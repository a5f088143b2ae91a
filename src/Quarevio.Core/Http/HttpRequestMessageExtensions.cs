/*
 * Helpers for building, copying and sending JSON HTTP requests. GetHttpRequestMessage sets the
 * Accept header and an optional bearer token. The first SendAsync serializes the request object to
 * UTF-8 JSON, sends it and throws on a non-success status. The second overload reads that response
 * through HttpStreamExtensions, which decompresses gzip or deflate by the Content-Encoding header,
 * and deserializes it. CloneAsync copies a request so that the copy can be sent again, since a
 * single HttpRequestMessage cannot be sent twice.
 */
using System.Net;
using System.Text.Json;

namespace Quarevio.Core.Http;

public static class HttpRequestMessageExtensions
{
    /// <summary>
    /// The body is buffered into a MemoryStream owned by the clone's StreamContent, so the clone
    /// does not share a stream with the original.
    /// </summary>
    public static async Task<HttpRequestMessage> CloneAsync(this HttpRequestMessage req)
    {
        var clone = new HttpRequestMessage(req.Method, req.RequestUri);
        var ms = new MemoryStream();

        if (req.Content != null)
        {
            await req.Content.CopyToAsync(ms).ConfigureAwait(false);
            ms.Position = 0;
            clone.Content = new StreamContent(ms);

            // Copy the content headers
            if(req.Content.Headers != null)
            {
                // Content headers such as Content-Type and Content-Length are copied explicitly
                // because the new StreamContent starts without them.
                foreach (var h in req.Content.Headers)
                    clone.Content.Headers.Add(h.Key, h.Value);
            }
            
        }

        clone.Version = req.Version;
        // Each option is set again under an object-typed key with the same name; option lookups
        // match on the name, so readers using a typed key still find the value.
        foreach (var item in req.Options)
            clone.Options.Set(new HttpRequestOptionsKey<object?>(item.Key), item.Value);

        // TryAddWithoutValidation copies each header as it is, skipping the format checks that Add
        // would apply.
        foreach (var header in req.Headers)
            clone.Headers.TryAddWithoutValidation(header.Key, header.Value);

        return clone;
    }
    
    /// <summary>
    /// Accept is set through the collection initializer using the enum name "Accept"; Authorization
    /// is added as "Bearer &lt;token&gt;" only for a non-empty token.
    /// </summary>
    public static HttpRequestMessage GetHttpRequestMessage(HttpMethod method, Uri uri, StringContent? content = null, string? accessToken = null, string accept = "application/json")
    {
        var request = new HttpRequestMessage
        {
            Method = method,
            RequestUri = uri,
            Headers = { { HttpRequestHeader.Accept.ToString(), accept } }
        };

        if (!string.IsNullOrEmpty(accessToken))
            request.Headers.Add(HttpRequestHeader.Authorization.ToString(), $"Bearer {accessToken}");

        if (content != null)
            request.Content = content;

        return request;
    }

    /// <summary>
    /// The content and the request message are disposed when this method returns, but the response
    /// is returned open and the caller must dispose it; EnsureSuccessStatusCode throws
    /// HttpRequestException for any status outside 2xx.
    /// </summary>
    public static async Task<HttpResponseMessage> SendAsync<TRequest>(
        this HttpClient client,
        HttpMethod method,
        Uri uri,
        TRequest request,
        CancellationToken cancellationToken)
    {
        var json = JsonSerializer.Serialize(request);

        using StringContent content = new(json, System.Text.Encoding.UTF8, "application/json");
        using var httpRequestMessage = GetHttpRequestMessage(method, uri, content);

        HttpResponseMessage response = await client.SendAsync(httpRequestMessage, cancellationToken);
        response.EnsureSuccessStatusCode();
        return response;
    }

    /// <summary>
    /// An empty body leaves strData empty and JsonSerializer.Deserialize throws JsonException; a
    /// body of "null" deserializes to null and raises InvalidOperationException.
    /// </summary>
    public static async Task<TResult> SendAsync<TRequest, TResult>(
        this HttpClient client,
        HttpMethod method,
        Uri uri,
        TRequest request,
        CancellationToken cancellationToken)
    {
        using var response = await client.SendAsync(method, uri, request, cancellationToken);
        var strData = string.Empty;

        if (response.Content != null)
        {
#pragma warning disable CA2007 // Use `await using` to ensure that the Stream is disposed of asynchronously
            using Stream contentStream = await response.Content.ReadAsStreamAsync(cancellationToken)
                .ConfigureAwait(false);
#pragma warning restore CA2007
            // Only the first Content-Encoding value is used; without the header the encoding is
            // null and the body is read as plain text.
            response.Content.Headers.TryGetValues("Content-Encoding", out var encodings);

            strData = await contentStream.ReadAsStringAsync(encodings?.FirstOrDefault(), cancellationToken)
                      ?? throw new InvalidOperationException("Response is null");
        }

        return JsonSerializer.Deserialize<TResult>(strData) ?? throw new InvalidOperationException("Response model is null");
    }
}
