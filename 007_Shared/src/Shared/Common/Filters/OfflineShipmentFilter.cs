using Shared.Common.Enums;

namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class OfflineShipmentFilter : IEntityFilter
{
    public List<OfflineShipmentStatusCode>? OfflineShipmentStatusCodes { get; set; }
    public List<Guid>? OriginDocumentIds { get; set; }
}
