using System.Collections.Concurrent;
using Microsoft.Extensions.Caching.Memory;
using Shared.Interfaces;

namespace Shared.Common.Caching;

/// <summary>
/// <see cref="IServiceCache"/> over the app's <see cref="IMemoryCache"/>. Concurrent misses on the
/// same key wait for one factory call instead of each calling the hub.
/// </summary>
public class MemoryServiceCache : IServiceCache
{
    private readonly IMemoryCache _memoryCache;
    private readonly ConcurrentDictionary<string, SemaphoreSlim> _keyLocks = new();

    public MemoryServiceCache(IMemoryCache memoryCache)
    {
        _memoryCache = memoryCache;
    }

    public async Task<T> GetOrCreateAsync<T>(string key, TimeSpan? ttl, Func<CancellationToken, Task<T>> factory, CancellationToken ct = default)
    {
        if (TryGet<T>(key, out var cached)) return cached;

        var keyLock = _keyLocks.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        await keyLock.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            // Another caller may have filled the entry while this one waited.
            if (TryGet<T>(key, out cached)) return cached;

            var value = await factory(ct).ConfigureAwait(false);
            var options = new MemoryCacheEntryOptions();
            // No TTL keeps the entry until it is removed.
            if (ttl.HasValue) options.AbsoluteExpirationRelativeToNow = ttl.Value;
            _memoryCache.Set(key, value, options);
            return value;
        }
        finally
        {
            keyLock.Release();
        }
    }

    public string BuildCacheKey<TScope>(string operation, string[]? includes = null, bool includeDeleted = false)
    {
        var key = $"{typeof(TScope).Name}:{operation}";
        if (includes is { Length: > 0 }) key += $":incl={string.Join(',', includes)}";
        if (includeDeleted) key += ":allrows";
        return key;
    }

    public bool TryGet<T>(string key, out T value)
    {
        if (_memoryCache.TryGetValue(key, out var entry) && entry is T typed)
        {
            value = typed;
            return true;
        }

        value = default!;
        return false;
    }

    public void Remove(string key) => _memoryCache.Remove(key);
}
