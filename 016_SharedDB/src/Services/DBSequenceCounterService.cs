/*
 * Hands out increasing numbers per scope for lot, SSCC and LPN numbering, with one SequenceCounter
 * row per scope. Each public method builds a lowercase text scope key and passes it to
 * AllocateNextAsync, which hashes the key with SHA-256 and looks up the counter by that hash. If
 * no counter exists it inserts one and returns 1; otherwise it increments NextNumber and returns
 * the old value. Update conflicts and duplicate inserts from concurrent callers are retried with a
 * growing delay, up to 50 attempts, before a TimeoutException is thrown.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Shared.DB.Services;


public class DBSequenceCounterService : DBBaseEntityService<SequenceCounter>, ISequenceCounterService
{
    private readonly ILogger<DBSequenceCounterService> _logger;
    private readonly ISequenceCounterRepository _sequenceCounterRepository;

    public DBSequenceCounterService(
        AppDbContext dbContext,
        ILogger<DBSequenceCounterService> logger,
        ISequenceCounterRepository sequenceCounterRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, sequenceCounterRepository, entityEventStore)
    {
        _logger = logger;
        _sequenceCounterRepository = sequenceCounterRepository;
    }

    // ------------------------------------------------------------------
    // Public API
    // ------------------------------------------------------------------

    public async Task<long> AllocateNextLotNumberAsync(DateTime productionDate)
    {
        // Only the calendar day shapes the key, so calls on the same day at different times share
        // one counter; the init callback also stores just the date part.
        string key = BuildLotScopeKey(productionDate);
        return await AllocateNextAsync(key,
            SequenceScopeTypeCode.Lot,
            sc => sc.ProductionDate = productionDate.Date);
    }

    public async Task<long> AllocateNextSsccNumberAsync(string gs1CompanyPrefix, int extensionDigit)
    {
        // The key trims and lowercases the prefix, so " ABC12 " with extension 3 gives
        // "sscc|gs1:abc12|ext:3"; the init callback stores the prefix exactly as passed.
        string key = BuildSsccScopeKey(gs1CompanyPrefix, extensionDigit);
        return await AllocateNextAsync(key,
            SequenceScopeTypeCode.Sscc,
            sc =>
            {
                sc.Gs1CompanyPrefix = gs1CompanyPrefix;
                sc.ExtensionDigit = extensionDigit;
            });
    }

    public async Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
    {
        // There is one counter per series Id, destination location Id and day; series and
        // destinationLocation are dereferenced, so neither may be null.
        string key = BuildLpnScopeKey(series, destinationLocation, date.Date);
        return await AllocateNextAsync(key,
            SequenceScopeTypeCode.Lpn,
            sc =>
            {
                sc.SeriesId = series.Id;
                sc.DestinationLocationId = destinationLocation.Id;
                sc.Date = date.Date;
            });
    }

    // ------------------------------------------------------------------
    // Core atomic allocation with optimistic concurrency + retry
    // ------------------------------------------------------------------

    private async Task<long> AllocateNextAsync(
        string scopeKey,
        SequenceScopeTypeCode scopeType,
        Action<SequenceCounter> init)
    {
        // The hash is computed once, outside the loop, because the key is the same on every
        // attempt; lookups use this 32-byte value instead of the text key.
        byte[] scopeKeyHash = ComputeHash(scopeKey);

        // Up to 50 attempts with exponential backoff
        const int maxRetries = 50;
        // Each failed attempt waits 2^(attempt-1) ms with the exponent capped at 6: 1, 2, 4, 8,
        // 16, 32 ms, then 64 ms. Fifty failures wait 63 + 44 × 64 = 2879 ms in all. Any exception
        // other than the two caught kinds leaves the loop at once.
        for (int attempt = 1; attempt <= maxRetries; attempt++)
        {
            try
            {
                // 1) Try to find existing counter by hash
                var counter = await _sequenceCounterRepository
                    .FindByAsync(sc => sc.ScopeKeyHash, scopeKeyHash);

                // A missing counter means this is the first call for the scope, so the row is
                // stored already advanced to 2 and 1 is returned. If a concurrent caller inserts
                // the same hash first, the unique-constraint error is caught below and a later
                // attempt increments that row instead.
                if (counter is null)
                {
                    // 2) Create new counter – use NextNumber = 2 since we consume 1
                    counter = new SequenceCounter
                    {
                        SequenceScopeTypeCode = scopeType,
                        ScopeKey = scopeKey,
                        ScopeKeyHash = scopeKeyHash,
                        NextNumber = 2,
                        ConcurrencyVersion = 0
                    };
                    // init is called only for a new counter, after the common fields are set, so
                    // it fills in just the scope-specific columns.
                    init(counter);

                    await _sequenceCounterRepository.AddAsync(counter);
                    // Unique constraint ensures two competing inserts → one fails → retry
                    return 1;
                }

                // 3) Atomic allocate
                long numberToUse = counter.NextNumber;
                // For example, NextNumber 7 gives 7 to this caller and stores 8. A
                // DbUpdateConcurrencyException from the update starts another attempt.
                counter.NextNumber++;

                await _sequenceCounterRepository.UpdateAsync(counter);
                return numberToUse;
            }
            catch (DbUpdateConcurrencyException cex)
            {
                // Concurrent update — retry with backoff
                _logger.LogDebug(cex, "Concurrency conflict allocating {ScopeType} for {ScopeKey} (attempt {Attempt})",
                    scopeType, scopeKey, attempt);
            }
            catch (DbUpdateException dbex) when (IsUniqueConstraintViolation(dbex))
            {
                // Race on insert (another thread inserted same ScopeKeyHash) — retry
                _logger.LogDebug(dbex, "Unique-constraint race inserting counter for {ScopeKey} (attempt {Attempt})",
                    scopeKey, attempt);
            }

            // Exponential backoff: 2^(attempt-1) ms, capped at 64 ms
            await Task.Delay((int)Math.Pow(2, Math.Min(attempt - 1, 6)));
        }

        throw new TimeoutException("Could not allocate sequence number after multiple retries.");
    }

    // ------------------------------------------------------------------
    // Scope key builders
    // ------------------------------------------------------------------

    private static string BuildLotScopeKey(DateTime productionDate)
    {
        // The invariant culture and fixed yyyy-MM-dd pattern keep the key the same under any
        // regional settings, which matters because the key's hash is the lookup value.
        string datePart = productionDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        string key = $"lot|prod:{datePart}";
        return key.ToLowerInvariant();
    }

    private static string BuildSsccScopeKey(string gs1CompanyPrefix, int extensionDigit)
    {
        string key = $"sscc|gs1:{gs1CompanyPrefix.Trim()}|ext:{extensionDigit}";
        return key.ToLowerInvariant();
    }

    private static string BuildLpnScopeKey(Series series, Location destinationLocation, DateTime date)
    {
        string datePart = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        string key = $"lpn|ser:{series.Id}|loc:{destinationLocation.Id}|date:{datePart}";
        return key.ToLowerInvariant();
    }

    // ------------------------------------------------------------------
    // Hash
    // ------------------------------------------------------------------

    private static byte[] ComputeHash(string s)
    {
        using var sha256 = SHA256.Create();
        // The UTF-8 bytes of the key are hashed, so equal keys always give equal hashes.
        return sha256.ComputeHash(Encoding.UTF8.GetBytes(s));
    }

    // ------------------------------------------------------------------
    // Unique constraint detection (works for SQL Server and SQLite)
    // ------------------------------------------------------------------

    private static bool IsUniqueConstraintViolation(DbUpdateException ex)
    {
        // Only the wrapped provider exception is inspected. Anything else returns false, so the
        // catch filter does not match and the DbUpdateException propagates without a retry.
        switch (ex.InnerException)
        {
            case SqlException { Number: 2601 or 2627 }: // SQL Server: unique index, duplicate key
            case SqliteException { SqliteErrorCode: 19 }: // SQLite: ConstraintViolation
                return true;
            default:
                return false;
        }
    }
}
