namespace Shared.Common.Util;

/// <summary>
/// Converts a quantity by dividing by the source factor and multiplying by the target factor.
/// </summary>
public static class UOMConverter
{
    /// <summary>
    /// This rounds with Math.Round's default banker's rounding. Example: 10 with factors 12 and 1
    /// gives 0.8333…, which rounds to 0.83.
    /// </summary>
    public static decimal Convert(decimal quantity, decimal sourceFactor, decimal targetFactor, int decimals = 2)
    {
        return Math.Round(Convert(quantity, sourceFactor, targetFactor), decimals);
    }
    
    public static decimal Convert(decimal quantity, decimal sourceFactor, decimal targetFactor)
    {
        // The division happens first, and a sourceFactor of zero throws DivideByZeroException.
        return quantity / sourceFactor * targetFactor;
    }

    /// <summary>
    /// A factor of one or more as a whole numerator over a power of ten, keeping its decimal
    /// places: 12 gives 12/1 and 2.5 gives 25/10.
    /// </summary>
    public static (long Numerator, long Denominator) ToWholeRatio(decimal factor)
    {
        long denominator = 1;
        while (factor != decimal.Truncate(factor)) { factor *= 10; denominator *= 10; }
        return ((long)factor, denominator);
    }
}
