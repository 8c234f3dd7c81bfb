/*
 * Wraps an EggProducerSite entity for editing. Each settable property reads from the entity and
 * writes back through SetProperty, whose lambda stores the value on the entity. Locations is an
 * observable list of LocationModel that the constructor fills from the entity's locations. The
 * production-system and supplier setters also set the matching Id from the assigned object, and
 * those Id setters are private, so from outside a key changes only through its navigation
 * property.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using System.Collections.ObjectModel;

namespace Shared.Common.Models;

public class EggProducerSiteModel : BaseEntityModel<EggProducerSite>
{
    /// <summary>
    /// Chains to the entity constructor with a freshly created, empty entity.
    /// </summary>
    public EggProducerSiteModel() : this(new())
    {
    }

    /// <summary>
    /// Auto-property initializers run before the base constructor call, so this collection already
    /// exists when the constructor below fills it.
    /// </summary>
    public ObservableCollection<LocationModel> Locations { get; } = [];

    public EggProducerSiteModel(EggProducerSite eggProducerSite) : base(eggProducerSite)
    {
        // A null Locations list on the wrapped entity is replaced with an empty one before the
        // sync call.
        _entity.Locations ??= [];
        SyncCollection(eggProducerSite.Locations, Locations);
    }

    public Guid? Id => _entity.Id;

    public string? Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string? AltCode
    {
        get => _entity.AltCode;
        set => SetProperty(_entity.AltCode, value, _entity, (u, n) => u.AltCode = n);
    }

    public EggProducerTypeCode EggProducerTypeCode
    {
        get => _entity.EggProducerTypeCode;
        set => SetProperty(_entity.EggProducerTypeCode, value, _entity, (u, n) => u.EggProducerTypeCode = n);
    }

    public Guid? EggProductionSystemId
    {
        get => _entity.EggProductionSystemId;
        private set => SetProperty(_entity.EggProductionSystemId, value, _entity, (u, n) => u.EggProductionSystemId = n);
    }

    public Guid? SupplierId
    {
        get => _entity.SupplierId;
        private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public EggProductionSystem? EggProductionSystem
    {
        get => _entity.EggProductionSystem;
        set
        {
            SetProperty(_entity.EggProductionSystem, value, _entity, (u, n) => u.EggProductionSystem = n);
            // Assigning null also clears EggProductionSystemId, and assigning a system whose Id is
            // X sets the key to X.
            EggProductionSystemId = value?.Id;
        }
    }

    public Supplier? Supplier
    {
        get => _entity.Supplier;
        set
        {
            SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n);
            SupplierId = value?.Id;
        }
    }

    public EggProducerType EggProducerType => _entity.EggProducerType;

    public string LocationsStr => _entity.LocationsStr;
}
