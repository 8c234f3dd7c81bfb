// Stand-in for EFCoreSecondLevelCacheInterceptor (not served here): serves repeated queries from the cache and clears it when data is written.
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging;

namespace EFCoreSecondLevelCacheInterceptor;

/// <summary>
/// A command is cacheable when CacheAll is on, there is no transaction, the cache is not marked
/// down, and the text starts with SELECT or WITH and has no write keyword. Such a command is
/// answered from the cache, keyed by its text and each parameter's name, type and value. Otherwise
/// its real result is buffered, stored and replayed. A cache call that throws marks the cache down
/// for the configured period, and rethrows when no period is set.
/// </summary>
public class SecondLevelCacheInterceptor : DbCommandInterceptor
{
    private static readonly Regex ReadOnlyQuery = new(@"^\s*(SELECT|WITH)\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
    private static readonly Regex WriteStatement = new(@"\b(INSERT|UPDATE|DELETE|MERGE|TRUNCATE|DROP|ALTER|CREATE|EXEC|EXECUTE)\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    private readonly EFMemoryCacheServiceProvider _cacheServiceProvider;
    private readonly EFCoreSecondLevelCacheOptions _options;
    private readonly ILogger<SecondLevelCacheInterceptor> _logger;
    private DateTime _cacheDownUntil = DateTime.MinValue;

    public SecondLevelCacheInterceptor(EFMemoryCacheServiceProvider cacheServiceProvider, EFCoreSecondLevelCacheOptions options, ILogger<SecondLevelCacheInterceptor> logger)
    {
        _cacheServiceProvider = cacheServiceProvider;
        _options = options;
        _logger = logger;
    }

    public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result) =>
        TryGetCached(command, out var cached) ? InterceptionResult<DbDataReader>.SuppressWithResult(cached!) : result;

    public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default) =>
        ValueTask.FromResult(ReaderExecuting(command, eventData, result));

    public override DbDataReader ReaderExecuted(DbCommand command, CommandExecutedEventData eventData, DbDataReader result)
    {
        if (result is CachedDataReader)
        {
            return result;
        }

        if (!IsCacheable(command))
        {
            if (!ReadOnlyQuery.IsMatch(command.CommandText))
            {
                // Any write clears the whole cache, unlike the library, which drops only the
                // entries that depend on the changed tables.
                _cacheServiceProvider.ClearAllCachedEntries();
            }

            return result;
        }

        var resultSets = CachedResultSets.Load(result);
        result.Dispose();
        Run(() => _cacheServiceProvider.InsertValue(GetKey(command), resultSets));
        return new CachedDataReader(resultSets);
    }

    public override ValueTask<DbDataReader> ReaderExecutedAsync(DbCommand command, CommandExecutedEventData eventData, DbDataReader result, CancellationToken cancellationToken = default) =>
        ValueTask.FromResult(ReaderExecuted(command, eventData, result));

    public override int NonQueryExecuted(DbCommand command, CommandExecutedEventData eventData, int result)
    {
        _cacheServiceProvider.ClearAllCachedEntries();
        return result;
    }

    public override ValueTask<int> NonQueryExecutedAsync(DbCommand command, CommandExecutedEventData eventData, int result, CancellationToken cancellationToken = default) =>
        ValueTask.FromResult(NonQueryExecuted(command, eventData, result));

    private bool TryGetCached(DbCommand command, out CachedDataReader? reader)
    {
        reader = null;
        CachedResultSets? resultSets = null;
        if (!IsCacheable(command) || !Run(() => _cacheServiceProvider.TryGetValue(GetKey(command), out resultSets)) || resultSets == null)
        {
            return false;
        }

        if (_options.EnableLogging)
        {
            _logger.LogInformation("Served from the second level cache: {CommandText}", command.CommandText);
        }

        reader = new CachedDataReader(resultSets);
        return true;
    }

    // Queries inside a transaction may see uncommitted data, so only plain reads outside one are cached.
    private bool IsCacheable(DbCommand command) =>
        _options.CacheAll && command.Transaction == null && DateTime.UtcNow >= _cacheDownUntil
        && ReadOnlyQuery.IsMatch(command.CommandText) && !WriteStatement.IsMatch(command.CommandText);

    private static string GetKey(DbCommand command)
    {
        var key = new StringBuilder(command.CommandText);
        foreach (DbParameter parameter in command.Parameters)
        {
            key.Append('|').Append(parameter.ParameterName).Append('=').Append(parameter.DbType).Append(':')
                .Append(parameter.Value is byte[] bytes ? Convert.ToBase64String(bytes) : Convert.ToString(parameter.Value, System.Globalization.CultureInfo.InvariantCulture));
        }

        return key.ToString();
    }

    private bool Run(Func<bool> cacheCall)
    {
        try
        {
            return cacheCall();
        }
        catch (Exception ex) when (_options.DbCallsIfCachingProviderIsDownFor is { } period)
        {
            _logger.LogWarning(ex, "The second level cache is unavailable; queries go to the database for {Period}.", period);
            _cacheDownUntil = DateTime.UtcNow.Add(period);
            return false;
        }
    }

    private void Run(Action cacheCall) => Run(() => { cacheCall(); return true; });
}
