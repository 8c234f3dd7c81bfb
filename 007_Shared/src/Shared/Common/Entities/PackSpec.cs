/*
 * Packaging specification that ties one product to one packaging group, recording amount per unit,
 * ink, label material, validity and notes.
 */
using System;
using PolyType;

namespace Shared.Common.Entities;

[GenerateShape]
public partial class PackSpec : BaseDbEntity
{
    public Guid ProductId { get; set; }
    public Product Product { get; set; }

    public Guid PackagingGroupId { get; set; }
    public PackagingGroup PackagingGroup { get; set; }

    public decimal AmountPerUnit { get; set; }
    public string? AmountUnit { get; set; }

    public bool HasCarbonInk { get; set; }
    public string? LabelMaterial { get; set; }

    /// <summary>
    /// Unsigned, so a negative validity period cannot be stored.
    /// </summary>
    public uint ValidityDays { get; set; }

    public string? Notes { get; set; }
}
