/*
 * Checks trade lot code generators looked up by key in TradeLotCodeAlgorithmRegistry. Generate
 * builds a context from a production date and an egg producer site carrying an alt code and
 * producer type, then returns the generated code. Cases cover the expected codes for given dates
 * and types, a missing alt code, and an unknown key.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Registries;
using Shared.Interfaces;
using Xunit;

namespace Shared.Tests;

public class TradeLotAlgorithmTests
{
    /// <summary>
    /// The defaults give alt code X1 and an internal producer, so most cases vary only the date or
    /// the type.
    /// </summary>
    private static Task<string> Generate(string key, DateTime date, string altCode = "X1", EggProducerTypeCode type = EggProducerTypeCode.Internal)
        => new TradeLotCodeAlgorithmRegistry().GetByKey(key).GenerateAsync(new TradeLotGenerationContext
        {
            ProductionDate = date,
            EggProducerSite = new EggProducerSite { AltCode = altCode, EggProducerTypeCode = type },
        });

    [Theory]
    [InlineData(2025, 2, 14, "X1CBEG")]  // Feb -> C, day 14 -> BE, Friday -> G
    [InlineData(2025, 1, 1, "X1BABD")]   // Jan -> B, day 1 -> AB, Wednesday -> D
    [InlineData(2024, 12, 31, "X1QDBC")] // Dec -> Q, day 31 -> DB, Tuesday -> C
    public async Task Legacy_code_is_altcode_month_day_weekday(int y, int m, int d, string expected)
        => Assert.Equal(expected, await Generate("draralix_legacy", new DateTime(y, m, d)));

    [Fact]
    public async Task Legacy_code_needs_an_alt_code()
        => await Assert.ThrowsAsync<Exception>(() => Generate("draralix_legacy", new DateTime(2025, 2, 14), altCode: " "));

    [Theory]
    [InlineData(EggProducerTypeCode.Internal, "L04525V")]
    [InlineData(EggProducerTypeCode.External, "L04525W")]
    public async Task New_code_is_day_of_year_year_and_control_letter(EggProducerTypeCode type, string expected)
        => Assert.Equal(expected, await Generate("draralix_new", new DateTime(2025, 2, 14), type: type));

    [Fact]
    public void Unknown_algorithm_key_throws()
        => Assert.Throws<KeyNotFoundException>(() => new TradeLotCodeAlgorithmRegistry().GetByKey("none"));
}
