namespace Shared.Util;

public static class Gs1Util
{
    /// <summary>
    /// A GS1 company prefix is 4 to 12 digits (it and the item reference fill the 12 digits of a
    /// GTIN-13 body).
    /// </summary>
    public static bool ValidateGs1CompanyPrefix(string prefix)
    {
        return prefix.Length is >= 4 and <= 12 && prefix.All(char.IsAsciiDigit);
    }
}
