namespace Shared.Util;

public static class LuhnUtil
{
    public static int ComputeLuhnCheckDigit(string numericBody)
    {
        // numericBody: your twelve digits NOT including any check digit yet.
        var sum = 0;
        var doubleIt = true;

        // Walks from the rightmost digit, doubling it first since the check digit is not yet
        // appended.
        for (var i = numericBody.Length - 1; i >= 0; i--)
        {
            // Non-digit characters are not rejected and yield values outside 0 to 9.
            var digit = numericBody[i] - '0';

            if (doubleIt)
            {
                digit *= 2;
                if (digit > 9)
                {
                    // Luhn “double and cast out 9” rule:
                    digit -= 9;
                }
            }

            sum += digit;
            doubleIt = !doubleIt;
        }

        // Outer modulo maps a sum that is already a multiple of 10 to 0 rather than 10.
        return (10 - (sum % 10)) % 10; // result 0–9
    }

    /// <summary>
    /// Computes base Luhn body check value modulo <paramref name="radix"/>.
    /// </summary>
    public static int ComputeCheckValue(string rawBody, int radix)
    {
        // Limited to 36 because digits and A to Z give 36 symbols.
        if (radix < 2 || radix > 36)
        {
            throw new ArgumentOutOfRangeException(nameof(radix), "radix must be 2..36");
        }

        // Convert digits to numeric values
        var nums = new List<int>(capacity: rawBody?.Length ?? 0);
        foreach (var chRaw in rawBody ?? throw new ArgumentNullException(nameof(rawBody)))
        {
            var ch = char.ToUpperInvariant(chRaw);
            if (ch is >= '0' and <= '9')
            {
                nums.Add(ch - '0');
            }
            else if (ch is >= 'A' and <= 'Z')
            {
                var val = (ch - 'A') + 10;
                if (val >= radix)
                {
                    throw new ArgumentException($"Character '{ch}' not representable in radix {radix}.", nameof(rawBody));
                }

                nums.Add(val);
            }

            // Ignore other characters (spaces etc.)
        }

        var sum = 0;

        // Rightmost weight 2, then alternate 1,2...
        var weight = 2;

        for (var i = nums.Count - 1; i >= 0; i--)
        {
            var prod = weight * nums[i];
            // Adds the base-radix digits of the product, the radix form of casting out 9.
            prod = (prod / radix) + (prod % radix);
            sum += prod;
            weight = weight == 2 ? 1 : 2;
        }

        var remainder = sum % radix;
        return (radix - remainder) % radix;
    }

    /// <summary>
    /// Produces final check value by adding classOffset modulo radix.
    /// </summary>
    public static int ApplyClassOffset(int baseCheckValue, int radix, int classOffset)
    {
        // Adding radix before the second modulo keeps the result in 0..radix-1 when classOffset is
        // negative.
        return (((baseCheckValue + classOffset) % radix) + radix) % radix;
    }
}
