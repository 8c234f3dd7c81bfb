using Shared.Common.Enums;

namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied: a null EggProducerTypeCode takes both producer kinds.
/// </summary>
public class EggOriginFilter
{
    public EggProducerTypeCode? EggProducerTypeCode { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public List<Guid>? LocationIds { get; set; }
}
