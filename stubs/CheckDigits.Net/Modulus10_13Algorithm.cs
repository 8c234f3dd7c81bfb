// Stand-in for CheckDigits.Net (not served here): the GS1 modulus 10 check digit with weights 3 and 1,
// counted from the rightmost digit of the body, as used by GTIN, SSCC and GLN.
namespace CheckDigits.Net.GeneralAlgorithms;

public sealed class Modulus10_13Algorithm
{
    public bool Validate(string value)
    {
        if (string.IsNullOrEmpty(value) || value.Length < 2)
        {
            return false;
        }

        return TryCalculateCheckDigit(value[..^1], out var checkDigit) && checkDigit == value[^1];
    }

    public bool TryCalculateCheckDigit(string value, out char checkDigit)
    {
        checkDigit = '\0';
        if (string.IsNullOrEmpty(value))
        {
            return false;
        }

        var sum = 0;
        for (var i = 0; i < value.Length; i++)
        {
            var c = value[value.Length - 1 - i];
            if (c < '0' || c > '9')
            {
                return false;
            }

            sum += (c - '0') * (i % 2 == 0 ? 3 : 1);
        }

        checkDigit = (char)('0' + (10 - sum % 10) % 10);
        return true;
    }
}
