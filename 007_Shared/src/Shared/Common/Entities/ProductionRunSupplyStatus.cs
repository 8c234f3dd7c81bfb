/*
 * Supply status record whose required Code, Name and Color must be set at construction; the
 * Grouping property compares Code against the constants.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

public class ProductionRunSupplyStatus : BaseDbEntity
{
    /// <summary>
    /// Grouping tests only this constant: any other code, "waiting" or not, including an empty one,
    /// falls into the Waiting group.
    /// </summary>
    public const string Active = "active";

    public const string Waiting = "waiting";

    public required string Code { get; set; }

    public required string Name { get; set; }

    public required string Color { get; set; }

    /// <summary>
    /// Derived from Code and not stored.
    /// </summary>
    [NotMapped]
    public ProductionRunSupplyStatusGrouping Grouping =>
        Code == Active ? ProductionRunSupplyStatusGrouping.Active : ProductionRunSupplyStatusGrouping.Waiting;
}
