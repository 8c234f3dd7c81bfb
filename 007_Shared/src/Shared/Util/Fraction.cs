/*
 * Converts non-negative decimals to fractions with long terms and keeps each result in a
 * process-wide concurrent cache. FromDecimal fills the cache through ConvertDecimalInternal. That
 * method reads the decimal's exact mantissa and scale, then reduces mantissa/10^scale with a
 * BigInteger GCD through TryReduce. When the reduced terms still exceed long, it falls back to a
 * bounded continued-fraction approximation. Create and Reduce check and reduce long pairs with the
 * Euclid helper Gcd.
 */
namespace Shared.Util;

/// <summary>
/// Keeps the terms exactly as given, so building it directly skips the sign, zero and reduction
/// rules that Reduce applies.
/// </summary>
public readonly record struct Fraction(long Numerator, long Denominator)
{
    public long Numerator { get; init; } = Numerator;
    public long Denominator { get; init; } = Denominator;

    public override string ToString()
    {
        return $"{Numerator}/{Denominator}";
    }
}

public static class FractionUtil
{
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<decimal, Fraction> DecimalCache =
        new();

    // Public API
    public static Fraction FromDecimal(decimal value)
    {
        // Equal decimals such as 1.0m and 1.00m share one cache entry, and entries stay until
        // ClearCache.
        return DecimalCache.GetOrAdd(value, v => ConvertDecimalInternal(v));
    }

    /// <summary>
    /// Returns false only for an OverflowException; the ArgumentOutOfRangeException for a negative
    /// value still propagates.
    /// </summary>
    public static bool TryFromDecimal(decimal value, out Fraction fraction)
    {
        try
        {
            fraction = FromDecimal(value);
            return true;
        }
        catch (OverflowException)
        {
            fraction = default;
            return false;
        }
    }

    public static Fraction Create(long numerator, long denominator)
    {
        return Reduce(numerator, denominator);
    }

    /// <summary>
    /// Example: Reduce(6, 8) finds Gcd 2 and gives 3/4; Reduce(0, 5) finds Gcd 5 and gives 0/1.
    /// </summary>
    public static Fraction Reduce(long numerator, long denominator)
    {
        if (numerator < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(numerator), "Numerator must be non-negative.");
        }

        if (denominator <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(denominator), "Denominator must be positive.");
        }

        var h = Gcd(numerator, denominator);

        return new Fraction(
            Numerator: numerator / h,
            Denominator: denominator / h
        );
    }

    /// <summary>
    /// Invalid signs throw instead of returning false; false only means the reduced terms do not
    /// fit in long.
    /// </summary>
    public static bool TryReduce(
        System.Numerics.BigInteger numerator,
        System.Numerics.BigInteger denominator,
        out Fraction fraction)
    {
        if (numerator < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(numerator), "Numerator must be non-negative.");
        }

        if (denominator <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(denominator), "Denominator must be positive.");
        }

        var h = System.Numerics.BigInteger.GreatestCommonDivisor(numerator, denominator);
        numerator /= h;
        denominator /= h;

        if (numerator > long.MaxValue || denominator > long.MaxValue)
        {
            fraction = default;
            return false;
        }

        fraction = new Fraction((long)numerator, (long)denominator);
        return true;
    }

    public static void ClearCache()
    {
        DecimalCache.Clear();
    }

    public static int CacheCount => DecimalCache.Count;

    // Internal conversion logic
    private static Fraction ConvertDecimalInternal(decimal value)
    {
        if (value < 0m)
        {
            throw new ArgumentOutOfRangeException(nameof(value), "Value must be non-negative.");
        }

        if (value == 0m)
        {
            return new Fraction(0, 1);
        }

        // Decompose decimal into integer mantissa (96-bit unsigned) and scale (0..28)
        // Represent full decimal magnitude as BigInteger: mantissa / 10^scale.
        var bits = decimal.GetBits(value);

        // The 96-bit unsigned mantissa spans three ints and the scale sits in bits 16 to 23 of the
        // flags word; the sign is ignored because negatives were already rejected. Example: 0.75m
        // has mantissa 75 and scale 2, giving 75/100, which reduces to 3/4.
        var low = (uint)bits[0];
        var mid = (uint)bits[1];
        var hi = (uint)bits[2];

        var scale = (bits[3] >> 16) & 0xFF;

        System.Numerics.BigInteger digits =
            low +
            ((System.Numerics.BigInteger)mid << 32) +
            ((System.Numerics.BigInteger)hi << 64);

        var numerator = digits;
        var denominator = System.Numerics.BigInteger.Pow(10, scale);

        // Reduce by GCD
        if (TryReduce(numerator, denominator, out var reduced))
        {
            return reduced;
        }

        // Reached when a reduced term exceeds long.MaxValue, for example 28 fractional digits
        // whose mantissa shares no factor of 2 or 5 with 10^28. The original terms are kept to
        // measure approximation error.
        var originalDenominator = denominator;

        System.Numerics.BigInteger maxNumerator = long.MaxValue;
        System.Numerics.BigInteger maxDenominator = long.MaxValue;

        // p and q hold the two latest convergents, seeded with 0/1 and 1/0 so that the first pass
        // yields a/1.
        System.Numerics.BigInteger p0 = 0;
        System.Numerics.BigInteger p1 = 1;

        System.Numerics.BigInteger q0 = 1;
        System.Numerics.BigInteger q1 = 0;

        while (true)
        {
            // Each pass takes the next continued-fraction term a and builds the next convergent
            // p2/q2 from the previous two.
            var a = numerator / denominator;
            var remainder = numerator % denominator;

            var p2 = (a * p1) + p0;
            var q2 = (a * q1) + q0;

            if (p2 > maxNumerator || q2 > maxDenominator)
            {
                // The next convergent is too large, so the largest step up to a that keeps both
                // terms within long gives a semiconvergent. On the first pass q1 is 0, so an
                // integer part above long.MaxValue yields long.MaxValue/1.
                var maxStepByNumerator = p1 == 0 ? a : (maxNumerator - p0) / p1;
                var maxStepByDenominator = q1 == 0 ? a : (maxDenominator - q0) / q1;

                var step = System.Numerics.BigInteger.Min(a, System.Numerics.BigInteger.Min(maxStepByNumerator, maxStepByDenominator));

                if (step < 0)
                {
                    step = 0;
                }

                var pCandidate = p0 + (step * p1);
                var qCandidate = q0 + (step * q1);

                System.Numerics.BigInteger pFinal, qFinal;
                if (q1 == 0)
                {
                    pFinal = pCandidate;
                    qFinal = qCandidate;
                }
                else
                {
                    // The errors |value − p/q| are compared by cross-multiplying with
                    // originalDenominator, q1 and qCandidate, which avoids division; a tie keeps
                    // the smaller denominator.
                    var currentErrorNumerator = System.Numerics.BigInteger.Abs((digits * q1) - (originalDenominator * p1)) * qCandidate;
                    var candidateErrorNumerator = System.Numerics.BigInteger.Abs((digits * qCandidate) - (originalDenominator * pCandidate)) * q1;

                    if ((candidateErrorNumerator < currentErrorNumerator) ||
                        (candidateErrorNumerator == currentErrorNumerator && qCandidate < q1))
                    {
                        pFinal = pCandidate;
                        qFinal = qCandidate;
                    }
                    else
                    {
                        pFinal = p1;
                        qFinal = q1;
                    }
                }

                return new Fraction((long)pFinal, (long)qFinal);
            }

            p0 = p1;
            q0 = q1;
            p1 = p2;
            q1 = q2;

            // A zero remainder means the latest convergent equals the value exactly.
            if (remainder == 0)
            {
                return new Fraction((long)p1, (long)q1);
            }

            numerator = denominator;
            denominator = remainder;
            Console.WriteLine($"Intermediate fraction: {p1}/{q1}");
        }
    }

    // Fast Euclid's algorithm
    private static long Gcd(long a, long b)
    {
        // Callers pass b > 0, so the loop ends with a holding the greatest common divisor.
        while (b != 0)
        {
            var t = a % b;
            a = b;
            b = t;
        }

        return a;
    }
}
