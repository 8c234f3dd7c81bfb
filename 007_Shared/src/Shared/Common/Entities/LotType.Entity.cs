using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Kind of lot with the data its lots require; the fixed ids must match the seeded rows.
/// </summary>
public class LotType : BaseDbEntity
{
    public static readonly Guid RawEggId = new("5A2D9E41-7C3B-4F86-B1E0-6D8C2A4F9B01");
    public static readonly Guid IndustryEggId = new("5A2D9E41-7C3B-4F86-B1E0-6D8C2A4F9B02");
    public static readonly Guid FinishedProductId = new("5A2D9E41-7C3B-4F86-B1E0-6D8C2A4F9B03");
    public static readonly Guid CustomId = new("5A2D9E41-7C3B-4F86-B1E0-6D8C2A4F9B04");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }
}
