/*
 * Creates HttpWebRequests with a Bearer authorization header and returns them wrapped as
 * IHttpRequest, so nothing is sent until GetResponseAsync is called.
 */
using System;
using System.Net;

namespace Quarevio.Office365.Common.Utility;

public interface IHttpRequestFactory
{
    IHttpRequest Create(Uri uri,
        string method,
        string accessToken,
        string? contentType = null,
        long? contentLength = null);
}

public class HttpRequestFactory : IHttpRequestFactory
{
    public IHttpRequest Create(Uri uri,
        string method,
        string accessToken,
        string? contentType = null,
        long? contentLength = null)
    {
        var req = (HttpWebRequest)WebRequest.Create(uri);
        req.Method = method;
        // A null accessToken concatenates to just "Bearer " as the header value.
        req.Headers.Add("Authorization", "Bearer " + accessToken);

        // Content type and length are set only when given, so requests without a body keep the
        // defaults.
        if (contentType != null)
        {
            req.ContentType = contentType;
        }

        if (contentLength.HasValue)
        {
            req.ContentLength = contentLength.Value;
        }

        return new HttpRequest(req);
    }
}
