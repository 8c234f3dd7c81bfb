/*
 * Extends the lot entity with a merged change history and unmapped flags showing which producer
 * and date fields are filled and which the lot's country and product require.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

/// <summary>
///     Egg lot entity. Represents a batch of eggs with associated metadata.
/// </summary>
[Table("Lot")]
public partial class Lot : IScientificEntity, ICloneable
{
    public Tenant Tenant { get; set; } = null!;

    /// <summary>
    /// Puts the linked egg's changes first (none when Egg is null), adds this lot's own entries,
    /// then sorts by ChangedOn; the sort is stable, so egg entries stay ahead on equal timestamps.
    /// </summary>
    public IEnumerable<LotHistory> GetAllLotHistoryChanges() =>
        (Egg?.GetAllLotHistoryChanges() ?? Enumerable.Empty<LotHistory>())
        .Concat(EntityHistory)
        .OrderBy(h => h.ChangedOn);

    /// <summary>
    /// True only for a non-empty code, whereas HasEggProducerCode is also true for an empty string.
    /// </summary>
    [NotMapped]
    public bool? HasEggProductionSystem => EggProducerCode is { Length: > 0 };
    [NotMapped]
    public bool? HasEggProducerCode => EggProducerCode is not null;
    [NotMapped]
    public bool? HasLayDate => LaidOn.HasValue;
    /// <summary>
    /// Also counts as present when the lay date and best-before date are both known.
    /// </summary>
    [NotMapped]
    public bool? HasProductionDate => this.ProducedOn.HasValue
        || (LaidOn.HasValue && BestBeforeExpiresOn.HasValue);
    /// <summary>
    /// Also true for any non-EU country, even with no dates set.
    /// </summary>
    [NotMapped]
    public bool? HasBestBeforeDate =>
        (ProducedOn.HasValue && BestBeforeExpiresOn.HasValue) || Country.IsNOT_EU();
    [NotMapped]
    public bool? IsEggProductionSystemRequired => Country.IsEU();
    [NotMapped]
    public bool? IsEggProducerCodeRequired => Country.IsEU();
    [NotMapped]
    public bool? IsLayDateRequired => Country.IsEU() && Product.IsEggOrEggmat();
    [NotMapped]
    public bool? IsProductionDateRequired => Country.IsEU();
    [NotMapped]
    public bool? IsBestBeforeDateRequired => Country.IsEU();
}
