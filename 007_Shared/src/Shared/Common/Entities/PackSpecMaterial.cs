using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;
using PolyType;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a material (product or separator board) required at a specific pack spec level during the pack spec phase.
/// </summary>
[GenerateShape]
public partial class PackSpecMaterial : BaseDbEntity
{
    /// <summary>
    /// Foreign key to the associated pack spec level.
    /// </summary>
    [Required]
    [Column("pack_spec_level_id")]
    public Guid? PackSpecLevelId { get; set; }

    /// <summary>
    /// Type of material for this level.
    /// </summary>
    [Required]
    [Column("material_type")]
    public PackSpecMaterialType PackSpecMaterialType { get; set; } = PackSpecMaterialType.Product;

    /// <summary>
    /// Foreign key to the product used for this material level.
    /// </summary>
    [Column("product_id")]
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Expected quantity of this material at this level (must be > 0).
    /// </summary>
    [Column("quantity", TypeName = "numeric(18,5)")]
    public decimal Quantity { get; set; } = 0m;

    /// <summary>
    /// Number of material pieces required per layer (must be > 0).
    /// </summary>
    [Column("quantity_per_layer", TypeName = "numeric(18,5)")]
    public decimal QuantityPerLayer { get; set; } = 0m;

    /// <summary>
    /// Foreign key to the UOM used for this material quantity.
    /// </summary>
    [Column("uom_id")]
    public Guid? UOMId { get; set; }

    /// <summary>
    /// Foreign key to the separator product used with this material level.
    /// </summary>
    [Column("separator_product_id")]
    public Guid? SeparatorProductId { get; set; }

    /// <summary>
    /// Number of separator units required per layer (must be > 0).
    /// </summary>
    [Column("separator_quantity_per_layer", TypeName = "numeric(18,5)")]
    public decimal SeparatorQuantityPerLayer { get; set; } = 0m;

    /// <summary>
    /// Foreign key to the UOM used for separator quantity.
    /// </summary>
    [Column("separator_uom_id")]
    public Guid? SeparatorUOMId { get; set; }

    /// <summary>
    /// Navigation property to the associated product.
    /// </summary>
    [ForeignKey(nameof(ProductId))]
    public Product? Product { get; set; }

    /// <summary>
    /// Navigation property to the associated UOM.
    /// </summary>
    [ForeignKey(nameof(UOMId))]
    public UOM? UOM { get; set; }

    /// <summary>
    /// Navigation property to the associated separator product.
    /// </summary>
    [ForeignKey(nameof(SeparatorProductId))]
    public Product? SeparatorProduct { get; set; }

    /// <summary>
    /// Navigation property to the associated separator UOM.
    /// </summary>
    [ForeignKey(nameof(SeparatorUOMId))]
    public UOM? SeparatorUOM { get; set; }
}
