namespace Shared.Common.Entities;

/// <summary>
/// One level (layer) of a pack specification with the materials it uses.
/// </summary>
public class PackSpecLevel : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }
    public int LevelNumber { get; set; }

    public PackSpec? PackSpec { get; set; }
    public List<PackSpecMaterial>? PackSpecMaterials { get; set; }
}
