namespace Shared.Interfaces;

/// <summary>
/// Cache for entity list/lookup query results.
/// <para>
/// Key strategy:
/// <code>
/// {EntityType}[:{QueryType}][:incl=A,B,C][:allrows]
/// </code>
/// <c>allrows</c> appears when <c>includeDeleted</c> is true, so queries with <c>includeDeleted=false</c> and <c>includeDeleted=true</c> use separate cache entries.
/// </para>
/// </summary>
public interface IServiceCache
{
    /// <summary>
    /// Returns the cached value for <paramref name="key"/> if one exists and has not expired.
    /// On a cache miss, calls <paramref name="factory"/>, stores the result with the given TTL, and returns it.
    /// </summary>
    /// <param name="key">Cache key produced by <see cref="BuildCacheKey{TScope}"/>.</param>
    /// <param name="ttl">Time-to-live.</param>
    /// <param name="factory">Async delegate that loads the data on a cache miss.</param>
    /// <param name="ct">Cancellation token forwarded to <paramref name="factory"/>.</param>
    Task<T> GetOrCreateAsync<T>(
        string key,
        TimeSpan? ttl,
        Func<CancellationToken, Task<T>> factory,
        CancellationToken ct = default);

    /// <summary>
    /// Builds a standardised cache key for a service query.
    /// Produces <c>{TScope}:{operation}:incl=A,B,C:allrows</c>; optional parts are omitted when at their default.
    /// </summary>
    string BuildCacheKey<TScope>(string operation, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Tries to read a cached value for <paramref name="key"/>.
    /// </summary>
    bool TryGet<T>(string key, out T value);

    /// <summary>
    /// Removes a cache entry by key.
    /// Use the same key format as <see cref="GetOrCreateAsync{T}"/> and <see cref="BuildCacheKey{TScope}"/>.
    /// </summary>
    void Remove(string key);
}
