/*
 * Unit of measure entity with an optional base unit and category, a decimal factor, a type and
 * several flags. BaseUnitId exposes one fixed identifier as a static value.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Enums;

namespace Shared.Common.Entities;

public class UOM : BaseDbEntity
{
    public static readonly Guid BaseUnitId = new("4f36f3fe-f2b6-4e92-8e3f-cce7c21c05d1");

    #region Properties

    public string Name { get; set; } = string.Empty;

    public string Abbreviation { get; set; } = string.Empty;

    public UomType UomType { get; set; }

    public Guid? CategoryId { get; set; }
    /// <summary>
    /// BaseUomId points back into this same type, so one UOM can refer to another through BaseUom.
    /// </summary>
    public Guid? BaseUomId { get; set; }

    public decimal Factor { get; set; }

    public bool IsReferenceUnit { get; set; }
    /// <summary>
    /// New units start active, while the other flags start false.
    /// </summary>
    public bool IsActive { get; set; } = true;
    public bool IsSystemBaseUnit { get; set; }

    public UOM? BaseUom { get; set; }
    public UOMCategory? Category { get; set; }

    #endregion Properties
}
