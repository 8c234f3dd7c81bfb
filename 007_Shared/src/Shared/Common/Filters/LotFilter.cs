/*
 * Holds optional criteria for querying lots by type, product, series, packing location, production
 * date, producer code, sequence number and trade lot.
 */
namespace Shared.Common.Filters;

/// <summary>
/// Filter model for querying lots.
/// </summary>
public sealed class LotFilter : IEntityFilter
{
    public List<Guid>? LotTypeIds { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public DateTime? ProductionDate { get; set; }
    public string? EggProducerCode { get; set; }
    /// <summary>
    /// Starts as null at runtime despite the non-nullable type, like CodeSearch and both trade lot
    /// strings.
    /// </summary>
    public string Code { get; set; } = null!;
    public string CodeSearch { get; set; } = null!;
    public long? SequenceNumber { get; set; }
    public Guid? TradeLotId { get; set; }
    public string TradeLotCode { get; set; } = null!;
    public string TradeLotCodeSearch { get; set; } = null!;
}
