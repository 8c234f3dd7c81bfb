using Shared.Common.Entities;

namespace Shared.Common.Entities;

public class HandlingUnitType : BaseDbEntity
{
    public string Code { get; set; }
    public string Name { get; set; }
    public double Quantity { get; set; }
    /// <summary>
    /// Defaults to inactive, so a new record stays inactive until set.
    /// </summary>
    public bool IsActive { get; set; } = false;
}
