/*
 * Checks GS1 GTIN strings by allowed length and by check digit, handing the check-digit work to
 * CheckDigits.Net's Modulus10_13 algorithm. Validate runs the cheap length test first and stops
 * there if it fails.
 */
using CheckDigits.Net.GeneralAlgorithms;

namespace Shared.Util;

/// <summary>
/// Utilities for working with GS1 GTIN-8/12/13/14 identifiers.
/// </summary>
public static class GtinUtil
{
    public static bool ValidateLength(string gtin)
    {
        var allowedLengths = new HashSet<int> { 8, 12, 13, 14 };
        if (!allowedLengths.Contains(gtin.Length))
        {
            return false;
        }

        return true;
    }

    public static bool ValidateCheckDigit(string gtin)
    {
        var algorithm = new Modulus10_13Algorithm();
        var isValid = algorithm.Validate(gtin);

        return isValid;
    }

    public static bool Validate(string gtin)
    {
        return ValidateLength(gtin) && ValidateCheckDigit(gtin);
    }

    /// <summary>
    /// Expects the body without its check digit and returns that digit as a string, or an empty
    /// string when the library cannot calculate one.
    /// </summary>
    public static string CalculateCheckDigit(string gtin)
    {
        var algorithm = new Modulus10_13Algorithm();
        var isValid = algorithm.TryCalculateCheckDigit(gtin, out var checkDigit);

        return isValid
            ? checkDigit.ToString()
            : string.Empty;
    }
}
