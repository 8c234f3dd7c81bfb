namespace Shared.Common.Entities;

/// <summary>
/// A warehouse location where a pack specification may be used.
/// </summary>
public class PackSpecWarehouse : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }
    public Guid? LocationId { get; set; }

    public PackSpec? PackSpec { get; set; }
    public Location? Location { get; set; }
}
