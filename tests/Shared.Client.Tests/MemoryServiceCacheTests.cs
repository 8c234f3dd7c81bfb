using Microsoft.Extensions.Caching.Memory;
using Shared.Common.Caching;
using Shared.Common.Entities;
using Xunit;

namespace Shared.Client.Tests;

public class MemoryServiceCacheTests
{
    private readonly MemoryServiceCache _cache = new(new MemoryCache(new MemoryCacheOptions()));

    [Theory]
    [InlineData(null, false, "Country:GetAll")]
    [InlineData(new[] { "A", "B" }, false, "Country:GetAll:incl=A,B")]
    [InlineData(new string[0], true, "Country:GetAll:allrows")]
    public void Keys_carry_scope_operation_includes_and_deleted_flag(string[]? includes, bool includeDeleted, string expected)
        => Assert.Equal(expected, _cache.BuildCacheKey<Country>("GetAll", includes, includeDeleted));

    [Fact]
    public async Task Concurrent_misses_load_once_and_remove_forces_a_reload()
    {
        var loads = 0;
        var gate = new TaskCompletionSource();
        async Task<List<int>> Load(CancellationToken _) { Interlocked.Increment(ref loads); await gate.Task; return [loads]; }

        var first = _cache.GetOrCreateAsync("k", null, Load);
        var second = _cache.GetOrCreateAsync("k", null, Load);
        gate.SetResult();

        Assert.Same(await first, await second);
        Assert.Equal(1, loads);
        _cache.Remove("k");
        Assert.False(_cache.TryGet<List<int>>("k", out _));
        await _cache.GetOrCreateAsync("k", null, Load);
        Assert.Equal(2, loads);
    }
}
