/*
 * Settable holder of document criteria (single ids, id lists and dates) with no logic of its own;
 * the query that reads it decides how they combine.
 */
namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class DocumentFilter : IEntityFilter
{
    /// <summary>
    /// A null list and an empty list are different values; this class keeps whichever one is
    /// assigned.
    /// </summary>
    public List<Guid>? Ids { get; set; }
    public Guid? DocumentTypeId { get; set; }
    public List<Guid>? DocumentStatusIds { get; set; }
    /// <summary>
    /// Both status lists can be set at once, and this type never checks them against each other.
    /// </summary>
    public List<Guid>? ExcludedDocumentStatusIds { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? CustomerId { get; set; }
    public DateTime? Date { get; set; }
    public DateTime? MaxDate { get; set; }
    public DateTime? MinPromisedDeliveryDate { get; set; }
    public List<Guid>? OriginDocumentIds { get; set; }
}
