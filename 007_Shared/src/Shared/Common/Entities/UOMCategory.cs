/*
 * Named group of units of measure. UOMs is null until it is assigned, and each UOM links back
 * through CategoryId.
 */
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.Entities;

public class UOMCategory : BaseDbEntity
{
    #region Properties

    public string Name { get; set; } = string.Empty;

    #endregion Properties

    #region Navigation Properties

    // Navigation property
    public List<UOM>? UOMs { get; set; }

    #endregion Navigation Properties
}
