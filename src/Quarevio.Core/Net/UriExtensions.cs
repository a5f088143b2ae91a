/*
 * Builds and reads URI query strings and paths for absolute and relative Uri values. Absolute URIs
 * go through UriBuilder, while relative ones are rebuilt by string from OriginalString. The add
 * methods encode parameters with HttpUtility and route relative URIs through WithQuery.
 */
using System.Collections.Specialized;
using System.Web;

namespace Quarevio.Core.Net;

public static class UriExtensions
{
    public static Uri WithQuery(this Uri uri, string query)
    {
        if (string.IsNullOrEmpty(query))
        {
            return uri;
        }
        // Absolute uri, e.g. with scheme, host and optional path
        if (uri.IsAbsoluteUri)
        {
            // Setting Query replaces any existing query and keeps the path and fragment.
            UriBuilder builder = new(uri)
            {
                Query = query
            };
            return builder.Uri;
        }
        // Drops the old query and fragment, then reattaches the fragment after the new query:
        // "a/b?x=1#top" with "y=2" gives "a/b?y=2#top".
        string pathAndQueryRelativeBase = uri.OriginalString.Split('?', '#')[0];
        int fragmentIndex = uri.OriginalString.IndexOf('#', StringComparison.InvariantCulture);
        string fragment = fragmentIndex >= 0
            ? uri.OriginalString.Substring(fragmentIndex)
            : string.Empty;
        string pathAndQueryString = pathAndQueryRelativeBase + "?" + query + fragment;
        return new Uri(pathAndQueryString, UriKind.Relative);
    }

    public static Uri AddQueryParameter(this Uri url, string paramName, string paramValue)
    {
        return AddQueryParameters(url, new NameValueCollection { { paramName, paramValue } });
    }

    public static Uri AddQueryParameters(this Uri url, NameValueCollection parameters)
    {
        if (url.IsAbsoluteUri)
        {
            UriBuilder ub = new(url);

            NameValueCollection query = HttpUtility.ParseQueryString(ub.Query);
            query.Add(parameters);

            ub.Query = query.ToString();

            return ub.Uri;
        }
        // A relative URI starts from an empty collection, so WithQuery replaces its old query:
        // "items?x=1" plus y=2 gives "items?y=2".
        NameValueCollection queryCollection = HttpUtility.ParseQueryString(string.Empty);
        queryCollection.Add(parameters);
        return url.WithQuery(queryCollection.ToString());
    }

    public static Uri Append(this Uri uri, params string[] paths)
    {
        string combinedUriString = paths.Aggregate(
            uri.IsAbsoluteUri ? uri.AbsoluteUri : uri.OriginalString,
            (current, path) => $"{current.TrimEnd('/')}/{path.TrimStart('/')}");
        return new Uri(combinedUriString, uri.IsAbsoluteUri ? UriKind.Absolute : UriKind.Relative);
    }

    public static string[] GetQueryValues(this Uri uri, string key)
    {
        // Needs an absolute URI for Uri.Query, and GetValues returns null when the key is absent.
        NameValueCollection values = HttpUtility.ParseQueryString(uri.Query);
        return values.GetValues(key);
    }

    public static bool TryGetFirstQueryValue(this Uri uri, string key, out string value)
    {
        value = GetQueryValues(uri, key)
            ?.FirstOrDefault();
        return !string.IsNullOrEmpty(value);
    }

    public static List<T> GetQueryEnumValues<T>(this Uri uri, string key) where T : struct, Enum
    {
        // Enum.TryParse also accepts numbers, so IsDefined drops those without a member, such as
        // "99"; invalid entries are skipped silently.
        return (GetQueryValues(uri, key) ?? Array.Empty<string>())
            .Select(value => (isValid: Enum.TryParse(value, out T enumValue) && Enum.IsDefined(typeof(T), enumValue), enumValue))
            .Where(enumValue => enumValue.isValid)
            .Select(enumValue => enumValue.enumValue)
            .ToList();
    }

    public static bool TryGetFirstQueryEnumValue<T>(this Uri uri, string key, out T value) where T : struct, Enum
    {
        value = default;
        if (!uri.TryGetFirstQueryValue(key, out string stringValue))
        {
            return false;
        }

        // Only the first value is tried, and on false the out value may still hold a parsed but
        // undefined number.
        return Enum.TryParse(stringValue, out value) && Enum.IsDefined(typeof(T), value) ;
    }
}
