/*
 * Location that a stock movement enters or leaves, or its counterpart; it can nest under a parent
 * location.
 */
using Data.Entities.Base;
using Data.Entities.Enums;

namespace Shared.Common.Entities;

public class Location : CompanyBaseEntity
{
    public int? Level { get; set; }
    public string FullPath { get; set; }
    public Guid WarehouseId { get; set; }
    public Guid? ParentLocationId { get; set; }
    /// <summary>
    /// Defaults to Bin when not set.
    /// </summary>
    public LocationType Type { get; set; } = LocationType.Bin;
}
