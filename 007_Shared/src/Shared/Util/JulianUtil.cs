namespace Shared.Util;

public static class JulianUtil
{
    /// <summary>
    /// Converts a <see cref="DateTime"/> to a 5-digit "DDDYY" Julian string (Day-of-year + last 2 digits of year).
    /// </summary>
    public static string ToDddYy(DateTime date)
    {
        // Day 5 of 2024 becomes "00524"; the year keeps only two digits.
        return $"{date.DayOfYear:D3}{date:yy}";
    }

    /// <summary>
    /// Parses a 5-digit "DDDYY" string back into a <see cref="DateTime"/> assuming years 2000–2099.
    /// </summary>
    public static DateTime ParseDddYy(string dddyy)
    {
        if (dddyy is null || dddyy.Length != 5 || !dddyy.All(char.IsDigit))
        {
            throw new FormatException("DDDYY must be 5 numeric characters.");
        }
        var dayOfYear = int.Parse(dddyy[..3]);
        // Two-digit years always map into 2000 to 2099.
        var year = 2000 + int.Parse(dddyy[3..]);

        return DayOfYearToDate(year, dayOfYear);
    }

    private static DateTime DayOfYearToDate(int year, int dayOfYear)
    {
        var days = DateTime.IsLeapYear(year) ? 366 : 365;
        // Day 366 is only accepted in leap years.
        if (dayOfYear < 1 || dayOfYear > days)
        {
            throw new ArgumentOutOfRangeException(nameof(dayOfYear), "Day-of-year out of range.");
        }

        return new DateTime(year, 1, 1).AddDays(dayOfYear - 1);
    }
}
