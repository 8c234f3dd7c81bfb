namespace Shared.Client.Wpf.Models;

/// <summary>
/// One row of the egg grader's production-system tab: the production system and the code the grader uses for it.
/// </summary>
public class EggGraderProductionSystemMappingModel
{
    public Guid EggProductionSystemId { get; set; }
    public string? EggProductionSystemName { get; set; }
    public string EggGraderStringId { get; set; } = string.Empty;
}
