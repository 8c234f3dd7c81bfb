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
}
