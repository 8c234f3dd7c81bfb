/*
 * Entity for a header row that owns a list of BOMLine rows, with a product link, two integer
 * quantities and an active flag, derived from BaseDbEntity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Shared.Common.Entities;

/// <summary>
/// Mapped to QRCore.BOM.
/// </summary>
[Table("BOM", Schema = "QRCore")]
[Serializable]
public class BOM : BaseDbEntity
{
    /// <summary>
    /// Name is capped at 50 characters, and null! only silences the nullable warning, so Name
    /// starts null until it is set.
    /// </summary>
    [MaxLength(50)]
    public string Name { get; set; } = null!;
    public Guid ProductId { get; set; }
    public int BaseQuantity { get; set; }
    public int FreshEggQuantity { get; set; }
    public bool IsActive { get; set; }
    public string JalmeRelPackagingTemplateCode { get; set; } = null!;
    public bool JalmeRelUseAltPackingCenterCode { get; set; }
    /// <summary>
    /// Starts as an empty list, so code can add lines without a null check.
    /// </summary>
    public List<BOMLine> Lines { get; set; } = [];
}
