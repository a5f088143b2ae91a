using System;
using System.Linq;

namespace Quarevio.Core.Parsing;

public static class UrlParser
{
    private const int SecondLevelSubDomainLengthIgnored = 3;

    private const char Slash = '/';

    private const char Dot = '.';

    /// <summary>
    /// Question mark.
    /// </summary>
    private const char QuestionMark = '?';

    private const string HTTPSDefinition = "https://";

    private const string HTTPDefinition = "http://";
    private const string FTPDefinition = "ftp://";
    private const string WWWDefinition = "www.";

    public static string GetDomainOnly(string fullUrl, int level)
    {
        return TrimSubDomains(GetDomainName(fullUrl), level);
    }

    /// <summary>
    /// TRIM SUBDOMAINS (LEVEL 2,3,4 OR SO ON)
    /// </summary>
    /// <param name="domain">DOMAIN NAME</param>
    /// <param name="subDomainCount">SUB DOMAIN COUNT</param>
    /// <param name="lengthToIgnoreLastAsWell">Length of url section to ignore before the dot when subDomainCount bit is meet</param>
    /// <returns>RETURN NEW STRING FOR A DOMAIN</returns>
    public static string TrimSubDomains(string domain, int subDomainCount, int lengthToIgnoreLastAsWell = 255)
    {
        // Return an empty string when no domain level is requested
        if (subDomainCount <= 0)
        {
            return string.Empty;
        }

        string res = string.Empty;
        string part = string.Empty;
        int levelCount = 0;
        bool ignoreAsSecond = false;
        for (int i = domain.Length - 1; i >= 0; i--)
        {
            char c = domain[i];
            if (c == Dot)
            {
                // part includes its leading dot, hence the + 1; the exemption applies once only,
                // since ignoreAsSecond then stays true.
                if (!(levelCount == 1 && !ignoreAsSecond && (ignoreAsSecond = part.Length <= SecondLevelSubDomainLengthIgnored + 1)))
                {
                    levelCount++;
                    if (levelCount >= subDomainCount)
                    {
                        break;
                    }
                }

                res += part;
                part = string.Empty;
            }
            part = part + c;
        }
        
        // Reached after a break or at the start of the string; the leftmost part is kept only if
        // shorter than lengthToIgnoreLastAsWell.
        if (part.Length < lengthToIgnoreLastAsWell)
        {
            res += part;
        }

        return new string(res.Reverse().ToArray());
    }

    /// <summary>
    /// Returns the filename when it is available otherwise original path
    /// </summary>
    public static string SplitIfIsUriPath(string pathValue)
    {
        if (!Uri.IsWellFormedUriString(pathValue, UriKind.Absolute))
        {
            return pathValue;
        }
        Uri uri = new(pathValue);
        // AbsolutePath excludes query and fragment; a trailing '/' gives an empty last segment.
        string[] pathSegments = uri.AbsolutePath.Split(Slash);
        return pathSegments.Last();
    }

    /// <summary>
    /// Removes query data from given url.
    /// </summary>
    /// <param name="url">Given url.</param>
    /// <returns>Url without data.</returns>
    public static string GetUrlWithoutQuery(string url)
    {
        // params check
        if (string.IsNullOrEmpty(url))
        {
            return string.Empty;
        }

        // find '?'
        int index = url.IndexOf(QuestionMark);

        return index != -1
            ? url.Substring(0, index)
            : url;
    }

    /// <summary>
    /// Gets domain name from given full url.
    /// </summary>
    /// <param name="url">Full url.</param>
    /// <returns>Domain name (+ port number behind ':' is it's present).</returns>
    private static string GetDomainName(string url)
    {
        // params check
        if (string.IsNullOrEmpty(url))
        {
            return string.Empty;
        }

        url = FormatUrl(url);

        // Cuts at the first '/'; a port after ':' stays, as in "host:8080".
        int index = url.IndexOf(Slash);
        if (index != -1)
        {
            url = url.Substring(0, index);
        }
        return url;
    }

    /// <summary>
    /// Clears url from not essential data (scheme, "www.", etc.).
    /// </summary>
    /// <param name="url">Url.</param>
    /// <returns>Reformatted url.</returns>
    private static string FormatUrl(string url)
    {
        // params check
        if (string.IsNullOrEmpty(url))
        {
            return string.Empty;
        }

        var indexStart = 0;

        // remove protocol prefix
        if (url.IndexOf(HTTPSDefinition, indexStart, StringComparison.OrdinalIgnoreCase) == indexStart)
        {
            indexStart = indexStart + HTTPSDefinition.Length;
        }
        else if (url.IndexOf(HTTPDefinition, indexStart, StringComparison.OrdinalIgnoreCase) == indexStart)
        {
            indexStart = indexStart + HTTPDefinition.Length;
        }
        else if (url.IndexOf(FTPDefinition, indexStart, StringComparison.OrdinalIgnoreCase) == indexStart)
        {
            indexStart = indexStart + FTPDefinition.Length;
        }

        // remove "www."
        if (url.IndexOf(WWWDefinition, indexStart, StringComparison.OrdinalIgnoreCase) == indexStart)
        {
            indexStart = indexStart + WWWDefinition.Length;
        }

        if (indexStart != 0)
        {
            url = url.Substring(indexStart);
        }

        return url;
    }
}
