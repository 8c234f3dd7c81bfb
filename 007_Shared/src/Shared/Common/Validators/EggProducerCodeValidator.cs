using System.Text.RegularExpressions;
using Shared.Util;

namespace Shared.Common.Validators;

/// <summary>
/// An egg producer code is the production system digit (0 to 3), the two-letter country code and
/// the establishment number, e.g. "3PT1234567". Spaces and dashes between the parts are allowed.
/// </summary>
public class EggProducerCodeValidator
{
    private static readonly Regex Pattern = new("^[0-3][A-Z]{2}[A-Z0-9]+$", RegexOptions.Compiled);

    public bool Validate(string? eggProducerCode)
    {
        if (string.IsNullOrWhiteSpace(eggProducerCode))
        {
            return false;
        }
        return Pattern.IsMatch(StringUtil.RemoveWhitespace(eggProducerCode, '-').ToUpperInvariant());
    }
}
