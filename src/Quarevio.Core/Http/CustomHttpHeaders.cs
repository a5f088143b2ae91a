/*
 * Name and value of a custom HTTP header flag.
 */
namespace Quarevio.Core.Http;

public static class CustomHttpHeaders
{
    public const string ContainsAbsoluteUriHeaderKey = "x-contains-absolute-uri";
    public const string ContainsAbsoluteUriHeaderValue = "true";
}
