/*
 * Holds optional batch query criteria, each nullable; the generated shape provider describes these
 * five properties as positions 0–4, created through the public parameterless constructor.
 */
namespace Shared.Common.Filters;

public class ProductionBatchFilter : IEntityFilter
{
    public List<Guid>? Ids { get; set; }
    public List<Guid>? PackingCenterLocationIds { get; set; }
    public List<Guid>? EggProductionSystemIds { get; set; }
    public DateTime? ProductionDate { get; set; }
    public string? TradeLotCode { get; set; }
}
