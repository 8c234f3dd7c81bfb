/*
 * Wraps a pack-spec level entity for change-notifying binding, exposing its materials as an
 * observable collection of material models built from the entity's own list. Scalar properties
 * read from and write to the entity, and assigning PackSpec also updates PackSpecId.
 */
#region

using System.Collections.ObjectModel;
using Shared.Common.Entities;

#endregion

namespace Shared.Common.Models;

public class PackSpecLevelModel : BaseEntityModel<PackSpecLevel, PackSpecLevelModel>, IFactory<PackSpecLevel, PackSpecLevelModel>
{
    public PackSpecLevelModel() : this(new PackSpecLevel())
    {
    }

    /// <summary>
    /// The initializer runs before any constructor body, so the collection already exists when the
    /// constructor fills it.
    /// </summary>
    public ObservableCollection<PackSpecMaterialModel> PackSpecMaterials { get; } = new();

    public PackSpecLevelModel(PackSpecLevel packSpecLevel)
        : base(packSpecLevel)
    {
        // A null material list is replaced with an empty one before syncing, so a level without
        // materials yields an empty collection.
        packSpecLevel.PackSpecMaterials ??= new List<PackSpecMaterial>();
        // Each material model is given this level instance when it is created.
        SyncCollection(packSpecLevel.PackSpecMaterials, PackSpecMaterials, e => new PackSpecMaterialModel(e, this));
    }

    public static PackSpecLevelModel New(PackSpecLevel e) => new(e);

    public Guid? Id => _entity.Id;
    public Guid? PackSpecId { get => _entity.PackSpecId; private set => SetProperty(_entity.PackSpecId, value, _entity, (u, n) => u.PackSpecId = n); }
    public int LevelNumber { get => _entity.LevelNumber; set => SetProperty(_entity.LevelNumber, value, _entity, (u, n) => u.LevelNumber = n); }
    public PackSpec? PackSpec { get => this._entity.PackSpec; set { SetProperty(_entity.PackSpec, value, _entity, (u, n) => u.PackSpec = n); this.PackSpecId = value?.Id; } }
    /// <summary>
    /// Held only on the model, not written to the entity.
    /// </summary>
    public PackSpecLevelModel? PreviousPackSpecLevel { get; set; }

    /// <summary>
    /// Null when the level has no materials.
    /// </summary>
    public Product? FirstProduct => PackSpecMaterials?.FirstOrDefault()?.Product;
}
