namespace Shared.Common.Entities;

/// <summary>
/// Kind of a location (warehouse, packing centre, egg production site, ...); the fixed ids must
/// match the seeded rows.
/// </summary>
public class LocationType : BaseDbEntity
{
    public static readonly Guid WarehouseId = new("3C1E2F0A-6B7D-4E55-9A21-0F4D8B6C1A01");
    public static readonly Guid PackingCentreId = new("3C1E2F0A-6B7D-4E55-9A21-0F4D8B6C1A02");
    public static readonly Guid EggProductionSiteId = new("3C1E2F0A-6B7D-4E55-9A21-0F4D8B6C1A03");

    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public bool IsSystem { get; set; }
    public bool IsRoot { get; set; }
    public bool ProducesEggs { get; set; }
    public bool HasStock { get; set; }

    public List<Location>? Locations { get; set; }
}
