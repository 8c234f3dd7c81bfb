/*
 * Checks how the sequence counter service allocates lot and SSCC numbers on one SQLite file,
 * including parallel allocation; the counters live in the database, since every NewService call
 * opens its own context.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Shared.DB.Repositories;
using Shared.DB.Services;

namespace Shared.DB.Tests;

public class SequenceCounterTests : IDisposable
{
    private readonly TestDatabase _db = new();

    public void Dispose() => _db.Dispose();

    private DBSequenceCounterService NewService()
    {
        var context = _db.NewContext();
        return new DBSequenceCounterService(context, NullLogger<DBSequenceCounterService>.Instance, new DBSequenceCounterRepository(context), _db.Events);
    }

    [Fact]
    public async Task LotNumbersCountPerProductionDay()
    {
        var service = NewService();
        var day = new DateTime(2026, 3, 1, 8, 30, 0);

        Assert.Equal(1, await service.AllocateNextLotNumberAsync(day));
        // Ten hours later is still the same production day, giving 2; the next day starts again at
        // 1, and a new service instance continues the first day at 3.
        Assert.Equal(2, await service.AllocateNextLotNumberAsync(day.AddHours(10)));
        Assert.Equal(1, await service.AllocateNextLotNumberAsync(day.AddDays(1)));
        Assert.Equal(3, await NewService().AllocateNextLotNumberAsync(day));
    }

    [Fact]
    public async Task SsccNumbersCountPerTrimmedPrefixAndExtensionDigit()
    {
        var service = NewService();

        Assert.Equal(1, await service.AllocateNextSsccNumberAsync("5601234", 0));
        // The prefix is trimmed before counting, so the padded prefix shares its counter, while
        // another extension digit starts at 1.
        Assert.Equal(2, await service.AllocateNextSsccNumberAsync(" 5601234 ", 0));
        Assert.Equal(1, await service.AllocateNextSsccNumberAsync("5601234", 1));
    }

    [Fact]
    public async Task ConcurrentAllocationsNeverShareANumber()
    {
        var day = new DateTime(2026, 3, 2);
        await NewService().AllocateNextLotNumberAsync(day);

        // After one allocation, eight parallel ones on fresh contexts must return 2 to 9, each
        // exactly once.
        var numbers = await Task.WhenAll(Enumerable.Range(0, 8).Select(_ => Task.Run(() => NewService().AllocateNextLotNumberAsync(day))));

        Assert.Equal(Enumerable.Range(2, 8).Select(n => (long)n), numbers.Order());
    }
}
