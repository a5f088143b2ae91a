/*
 * Helpers that prepare an outgoing request: bearer authorization, a tracing Request-Id header and
 * a gzip-compressed JSON body.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Quarevio.Core.Extensions;
using Quarevio.Customer.Endpoint.Connector.Core.Authorization;

namespace Quarevio.Customer.Endpoint.Connector.Core.Utility;

public static class HttpRequestMessageExtensions
{
    public static async Task AddAuthorizationAsync(this HttpRequestMessage request,
        ITokenRetriever tokenRetriever, CancellationToken cancellationToken)
        => request.Headers.Authorization =
            new AuthenticationHeaderValue("Bearer", await tokenRetriever.RetrieveTokenAsync(cancellationToken));

    public static void AddApplicationInsights(this HttpRequestMessage request)
    {
        var activity = Activity.Current;
        if (activity != null)
        {
            // Only added when an Activity is current; the value has the form |<32 hex trace
            // id>.<16 hex span id>., linking the call to the current trace.
            request.Headers.Add("Request-Id", "|" + activity.TraceId.ToHexString() + "." + activity.SpanId.ToHexString() + ".");
        }
    }

    public static HttpContent CreateGZipContent(this string json)
    {
        using var stream = new MemoryStream(Encoding.UTF8.GetBytes(json));
        // The JSON is encoded as UTF-8 before compression; the content headers below declare
        // application/json; charset=utf-8 and gzip encoding so the receiver can decode it.
        var streamContent = new StreamContent(stream.ToGZipCompressedStream());

        streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json")
        {
            CharSet = Encoding.UTF8.WebName
        };

        streamContent.Headers.ContentEncoding.Add("gzip");

        return streamContent;
    }
}
