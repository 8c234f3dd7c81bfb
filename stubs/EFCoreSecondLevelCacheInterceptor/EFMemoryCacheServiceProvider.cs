// Stand-in for EFCoreSecondLevelCacheInterceptor (not served here): the in-memory store of cached query results.
using Microsoft.Extensions.Caching.Memory;

namespace EFCoreSecondLevelCacheInterceptor;

/// <summary>
/// Holds query results in a MemoryCache under prefixed keys until the timeout; clearing swaps in a
/// new cache and disposes the old one.
/// </summary>
public interface IEFCacheServiceProvider
{
    void ClearAllCachedEntries();
}

public sealed class EFMemoryCacheServiceProvider : IEFCacheServiceProvider, IDisposable
{
    private readonly EFCoreSecondLevelCacheOptions _options;
    private MemoryCache _cache = new(new MemoryCacheOptions());

    public EFMemoryCacheServiceProvider(EFCoreSecondLevelCacheOptions options)
    {
        _options = options;
    }

    public void ClearAllCachedEntries()
    {
        var old = Interlocked.Exchange(ref _cache, new MemoryCache(new MemoryCacheOptions()));
        old.Dispose();
    }

    internal bool TryGetValue(string key, out CachedResultSets? value) => _cache.TryGetValue(_options.CacheKeyPrefix + key, out value);

    internal void InsertValue(string key, CachedResultSets value) =>
        _cache.Set(_options.CacheKeyPrefix + key, value, DateTimeOffset.UtcNow.Add(_options.Timeout));

    public void Dispose() => _cache.Dispose();
}
