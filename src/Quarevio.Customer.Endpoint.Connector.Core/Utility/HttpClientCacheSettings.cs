using Microsoft.Extensions.Caching.Memory;

namespace Quarevio.Customer.Endpoint.Connector.Core.Utility;

/// <summary>
/// Snapshot of one cache entry. The value is read once at construction; the setter writes only to
/// the memory cache, so CachedValue keeps returning the snapshot taken at construction.
/// </summary>
public class HttpClientCacheSettings
{
    private readonly IMemoryCache _cache;
    private readonly object _cacheKey;
    private readonly HttpClientCache? _cachedValue;

    public HttpClientCache? CachedValue
    {
        get => _cachedValue;
        set => _cache.Set(_cacheKey, value);
    }

    public HttpClientCacheSettings(IMemoryCache cache, object cacheKey)
    {
        _cache = cache;
        _cacheKey = cacheKey;

        // A missing key leaves the snapshot null, so no If-None-Match header is sent.
        if (cache.TryGetValue(cacheKey, out HttpClientCache? cachedValue))
        {
            _cachedValue = cachedValue;
        }
    }
}

/// <summary>
/// Contains cached entry data received from the server.
/// Value holds the cached result.
/// ETag is provided to the requester to confirm the validity of the cache, which allows the server to respond with not-changed status.
/// </summary>
public class HttpClientCache
{
    public string ETag { get; }
    public string Value { get; }

    /// <summary>
    /// ETag and Value are stored as given; the response body may be an empty string.
    /// </summary>
    public HttpClientCache(string eTag, string value)
    {
        ETag = eTag;
        Value = value;
    }
}
