namespace Shared.Util;

public static class DateTimeUtil
{
    /// <summary>
    /// The last tick of the given day.
    /// </summary>
    public static DateTime EndOfDay(DateTime dateTime) => dateTime.Date.AddDays(1).AddTicks(-1);
}
