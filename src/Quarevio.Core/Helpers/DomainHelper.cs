namespace Quarevio.Core.Helpers;

public static class DomainHelper
{
    private static string _protocolAddressBorder = "://";
    private static string _www = "www.";
    private static string _wildcardPrefix = "*.";
    private static string _wildcardSuffix = "/*";
    private static string _asterisk = "*";

    private static string? PreprocessUrl(string? domain)
    {
        if (string.IsNullOrEmpty(domain))
        {
            return null;
        }

        string preProcessDomain = domain;
        
        if (preProcessDomain.Contains(_protocolAddressBorder))
        {
            preProcessDomain = preProcessDomain[(preProcessDomain.IndexOf(_protocolAddressBorder)+_protocolAddressBorder.Length)..];
        }

        if (preProcessDomain.StartsWith(_www))
        {
            preProcessDomain = preProcessDomain[_www.Length..];
        }

        if (preProcessDomain.StartsWith(_wildcardPrefix))
        {
            preProcessDomain = preProcessDomain[_wildcardPrefix.Length..];
        }

        if (preProcessDomain.EndsWith(_wildcardSuffix))
        {
            preProcessDomain = preProcessDomain[..^_wildcardSuffix.Length];
        }
        
        return preProcessDomain;
    }

    public static string? GetPattern(string? domain)
    {
        string? preProcessDomain = PreprocessUrl(domain);

        if (string.IsNullOrEmpty(preProcessDomain))
        {
            return null;
        }
        
        if (preProcessDomain.EndsWith("/"))
        {
            preProcessDomain = preProcessDomain[..^1];
        }

        return $"{_asterisk}.{preProcessDomain}/{_asterisk}";
    }

    public static string? GetPatternSuffix(string? domain)
    {
        string? preProcessDomain = PreprocessUrl(domain);

        if (string.IsNullOrEmpty(preProcessDomain))
        {
            return null;
        }
        
        if (preProcessDomain.EndsWith("/"))
        {
            preProcessDomain = preProcessDomain[..^1];
        }

        return $"{preProcessDomain}/{_asterisk}";
    }
}
