/*
 * Table-driven checks of check-digit and code helpers: GTIN validation and GS1 check digits, Luhn
 * digits, the day-of-year "dddyy" date format, hatchery and production lot codes, and the egg
 * producer code validator. Each case passes one input to a static helper or to a new validator,
 * then compares the result or the thrown exception type.
 */
using Shared.Common.Validators;
using Shared.Util;
using Xunit;

namespace Shared.Tests;

public class GtinAndLuhnTests
{
    [Theory]
    [InlineData("4006381333931", true)]
    [InlineData("4006381333932", false)]
    [InlineData("96385074", true)]
    [InlineData("10614141000415", true)]
    [InlineData("400638133393", false)] // valid length (12) but wrong check digit
    [InlineData("40063813339", false)]  // length 11 is not a GTIN
    public void Gtin_validation_checks_length_and_gs1_check_digit(string gtin, bool valid)
        => Assert.Equal(valid, GtinUtil.Validate(gtin));

    [Theory]
    [InlineData("400638133393", "1")]
    [InlineData("9638507", "4")]
    [InlineData("12A", "")]
    public void Gtin_check_digit_is_calculated_or_empty(string body, string expected)
        => Assert.Equal(expected, GtinUtil.CalculateCheckDigit(body));

    [Theory]
    [InlineData("7992739871", 3)]
    [InlineData("0", 0)]
    public void Luhn_check_digit(string body, int expected)
        => Assert.Equal(expected, LuhnUtil.ComputeLuhnCheckDigit(body));
}

public class LotCodeTests
{
    [Theory]
    [InlineData(2024, 1, 5, "00524")]
    [InlineData(2024, 12, 31, "36624")]
    [InlineData(2025, 12, 31, "36525")]
    public void Julian_dddyy_round_trips(int y, int m, int d, string dddyy)
    {
        var date = new DateTime(y, m, d);
        Assert.Equal(dddyy, JulianUtil.ToDddYy(date));
        Assert.Equal(date, JulianUtil.ParseDddYy(dddyy));
    }

    [Theory]
    [InlineData("36625")] // day 366 in a common year
    [InlineData("00025")]
    public void Julian_rejects_days_outside_the_year(string dddyy)
        => Assert.Throws<ArgumentOutOfRangeException>(() => JulianUtil.ParseDddYy(dddyy));

    [Fact]
    public void Julian_rejects_non_numeric_text()
        => Assert.Throws<FormatException>(() => JulianUtil.ParseDddYy("0a524"));

    [Fact]
    public void Hatchery_and_production_codes()
    {
        // The hatchery code is the prefix, a dash, day 045 and year 25 for 14 February 2025, then
        // the producer code with its space and dash removed.
        Assert.Equal("GR-045253PT12345", LotUtil.GenerateHatcheryCode("GR", new DateTime(2025, 2, 14), "3 PT-12345"));
        // The production code is "P-", the given code, a dash, the date as yyyyMMdd, then the
        // number 3.
        Assert.Equal("P-OP-202502143", LotUtil.GenerateProductionCode("OP", new DateTime(2025, 2, 14), 3));
    }

    [Theory]
    [InlineData("3PT1234567", true)]
    [InlineData("3 PT-1234567", true)]
    [InlineData("0es12ab", true)]
    [InlineData("4PT1234567", false)]
    [InlineData("3P1234567", false)]
    [InlineData("", false)]
    [InlineData(null, false)]
    public void Egg_producer_code_format(string? code, bool valid)
        => Assert.Equal(valid, new EggProducerCodeValidator().Validate(code));
}
