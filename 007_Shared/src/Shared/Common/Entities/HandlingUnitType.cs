using Shared.Common.Entities;

namespace Shared.Common.Entities;

public class HandlingUnitType : BaseDbEntity
{
    /// <summary>
    /// Code of the seeded pallet type, like the "pallet" packaging material type code.
    /// </summary>
    public const string PalletCode = "pallet";

    public string Code { get; set; }
    public string Name { get; set; }
    public double Quantity { get; set; }
    /// <summary>
    /// Defaults to inactive, so a new record stays inactive until set.
    /// </summary>
    public bool IsActive { get; set; } = false;
}
