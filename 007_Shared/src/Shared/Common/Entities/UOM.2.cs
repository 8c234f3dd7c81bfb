/*
 * Plain entity holding a unit's type, name, abbreviation, optional category and base-unit ids with
 * matching object references, a decimal factor and three flags.
 */
using System;
using Data.Entities.Enums;

namespace Shared.Common.Entities;

public class UOM : BaseDbEntity
{
    public UomType UomType { get; set; }
    public string Name { get; set; } = null!;
    public string Abbreviation { get; set; } = null!;
    public Guid? CategoryId { get; set; }
    public Guid? BaseUomId { get; set; }
    public decimal Factor { get; set; }
    public bool IsReferenceUnit { get; set; }

    /// <summary>
    /// New instances start active, while the other flags default to false.
    /// </summary>
    public bool IsActive { get; set; } = true;

    public bool IsSystemBaseUnit { get; set; }

    public UOM? BaseUom { get; set; }
    public UOMCategory? Category { get; set; }
}
