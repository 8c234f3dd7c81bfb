/*
 * Entity for a country with optional ISO codes; all four properties are required, so initializers
 * must set each, even to null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

[Table("Countries", Schema = "QRCore")]
public class Country: BaseDbEntity
{
    public required string Name { get; set; } = null!;
    public required string? Iso2 { get; set; }
    public required string? Iso3 { get; set; }
    public required string? IsoNum { get; set; }
}
