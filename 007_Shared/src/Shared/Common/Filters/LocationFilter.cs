/*
 * Carries optional criteria for selecting locations through IEntityFilter: an id list, parent and
 * type ids and yes/no flags, plus ids and type ids to leave out.
 */
namespace Shared.Common.Filters;

public class LocationFilter : IEntityFilter
{
    /// <summary>
    /// Nullable, so an unset list differs from an empty one.
    /// </summary>
    public List<Guid>? Ids { get; set; }
    public Guid? ParentId { get; set; }
    public Guid? TypeId { get; set; }
    public bool? ProducesEggs { get; set; }
    public bool? HasStock { get; set; }
    public bool? CanReceiveEggs { get; set; }
    public bool? CanStoreFinishedProducts { get; set; }
    public bool? CanSupplyProductionComponents { get; set; }
    public bool? IsRoot { get; set; }
    public bool? IsActive { get; set; }
    public bool? InEggHouse { get; set; }
    public bool? IsVirtual { get; set; }
    
    // Exclusion filters
    public List<Guid>? ExcludedIds { get; set; }
    public List<Guid>? ExcludedTypeIds { get; set; }
}
