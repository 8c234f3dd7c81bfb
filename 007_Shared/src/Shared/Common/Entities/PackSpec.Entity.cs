using PolyType;

namespace Shared.Common.Entities;

/// <summary>
/// Pack specification: how a handling unit is built, in levels of materials, for which products,
/// operations and warehouses.
/// </summary>
[GenerateShape]
public partial class PackSpec : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public Guid? HandlingUnitTypeId { get; set; }
    public bool IsActive { get; set; }

    public HandlingUnitType? HandlingUnitType { get; set; }
    public List<PackSpecOperationType>? PackSpecOperationTypes { get; set; }
    public List<PackSpecProduct>? PackSpecProducts { get; set; }
    public List<PackSpecLevel>? PackSpecLevels { get; set; }
    public List<PackSpecWarehouse>? PackSpecWarehouses { get; set; }
}
