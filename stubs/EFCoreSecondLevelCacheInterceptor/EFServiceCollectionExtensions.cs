// Stand-in for EFCoreSecondLevelCacheInterceptor (not served here): registers the in-memory query result cache and its interceptor.
using Microsoft.Extensions.DependencyInjection;

namespace EFCoreSecondLevelCacheInterceptor;

public static class EFServiceCollectionExtensions
{
    public static IServiceCollection AddEFSecondLevelCache(this IServiceCollection services, Action<EFCoreSecondLevelCacheOptions> options)
    {
        var cacheOptions = new EFCoreSecondLevelCacheOptions();
        options(cacheOptions);
        services.AddSingleton(cacheOptions);
        services.AddSingleton<EFMemoryCacheServiceProvider>();
        services.AddSingleton<IEFCacheServiceProvider>(sp => sp.GetRequiredService<EFMemoryCacheServiceProvider>());
        services.AddSingleton<SecondLevelCacheInterceptor>();
        return services;
    }
}

public enum CacheExpirationMode
{
    Absolute
}

public class EFCoreSecondLevelCacheOptions
{
    internal bool EnableLogging { get; private set; }
    internal string CacheKeyPrefix { get; private set; } = "EF_";
    internal TimeSpan? DbCallsIfCachingProviderIsDownFor { get; private set; }
    internal bool CacheAll { get; private set; }
    internal TimeSpan Timeout { get; private set; }

    /// <summary>Results are kept in this process's memory.</summary>
    public EFCoreSecondLevelCacheOptions UseMemoryCacheProvider() => this;

    public EFCoreSecondLevelCacheOptions ConfigureLogging(bool enable)
    {
        EnableLogging = enable;
        return this;
    }

    public EFCoreSecondLevelCacheOptions UseCacheKeyPrefix(string prefix)
    {
        CacheKeyPrefix = prefix;
        return this;
    }

    /// <summary>When the cache fails, queries go straight to the database for <paramref name="period"/> before the cache is tried again.</summary>
    public EFCoreSecondLevelCacheOptions UseDbCallsIfCachingProviderIsDown(TimeSpan period)
    {
        DbCallsIfCachingProviderIsDownFor = period;
        return this;
    }

    public EFCoreSecondLevelCacheOptions CacheAllQueries(CacheExpirationMode expirationMode, TimeSpan timeout)
    {
        CacheAll = true;
        Timeout = timeout;
        return this;
    }
}
