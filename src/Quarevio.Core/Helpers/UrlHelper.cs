using System;
using System.Globalization;
using System.Linq;

namespace Quarevio.Core.Helpers;

public static class UrlHelper
{
    public static bool IsValid(string url)
    {
        if (string.IsNullOrWhiteSpace(url))
        {
            return false;
        }
        
        url = url.StartsWith("http", StringComparison.OrdinalIgnoreCase)
            ? url
            : "https://" + url;
            
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
        {
            return false;
        }

        if (!uri.Host.Contains('.') || uri.Host.EndsWith('.'))
        {
            return false;
        }
            
        return true;
    }
    
    public static string? ToPunycode(string url)
    {
        if (string.IsNullOrWhiteSpace(url))
        {
            return null;
        }
        
        // Validate URL and create Uri object
        if (!Uri.TryCreate(url, UriKind.Absolute, out Uri? uri) && !Uri.TryCreate("https://" + url, UriKind.Absolute, out uri))
        {
            return null;
        }

        // Convert host to Punycode
        var idn = new IdnMapping();
        // IdnMapping.GetAscii throws on labels it cannot encode, which turns into a null result.
        // For example, host "bücher.example" becomes "xn--bcher-kva.example".
        string hostPunycode;
        try
        {
            hostPunycode = idn.GetAscii(uri.Host);
        }
        catch
        {
            return null;
        }

        // Create a new UriBuilder with the punycode host
        var builder = new UriBuilder(uri)
        {
            Host = hostPunycode
        };
        
        return builder.Uri.ToString().TrimEnd('/');
    }
}
