/*
 * Wraps an HttpWebRequest behind IHttpRequest so that callers depend only on the interface;
 * GetResponseAsync forwards directly to the wrapped request.
 */
using System.Net;
using System.Threading.Tasks;

namespace Quarevio.Office365.Common.Utility;

public interface IHttpRequest
{
    Task<WebResponse> GetResponseAsync();
}

public class HttpRequest : IHttpRequest
{
    private HttpWebRequest _request;

    public HttpRequest(HttpWebRequest request)
    {
        _request = request;
    }

    public Task<WebResponse> GetResponseAsync()
    {
        return _request.GetResponseAsync();
    }
}
