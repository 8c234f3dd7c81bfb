/*
 * Holds site criteria; SupplierIdFilter is a SetFilter, whose NullMatchMode decides how sites
 * without a supplier are matched.
 */
using Shared.Common.Enums;

namespace Shared.Common.Filters;

/// <summary>
/// Null criteria are not applied.
/// </summary>
public class EggProducerSiteFilter : IEntityFilter
{
    public EggProducerTypeCode? EggProducerTypeCode { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    public bool? IsActive { get; set; }
    public SetFilter<Guid>? SupplierIdFilter { get; set; }
}
