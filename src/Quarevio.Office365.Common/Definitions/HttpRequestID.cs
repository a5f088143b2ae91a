/*
 * Two request-identifier strings; X-STRequest has the form of a custom header name.
 */
namespace Quarevio.Office365.Common.Definitions;

public static class HttpRequestID
{
    public const string QuarevioHTTPRequest = "X-STRequest";

    public const string GraphConnect = "ST-graph-connect";
}
