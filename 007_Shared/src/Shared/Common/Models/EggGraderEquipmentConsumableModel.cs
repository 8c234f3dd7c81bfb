/*
 * Wraps an EggGraderEquipmentConsumable entity and lets RatePerThousandEggs, IsActive, Product and
 * UOM be set through the inherited SetProperty with a lambda that writes the entity field.
 * EggGraderEquipmentId, ProductId and UOMId are read-only pass-throughs of the entity.
 */
using PolyType;
using Shared.Common.Entities;
using Shared.Common.Services;
using System;

namespace Shared.Common.Models;

public class EggGraderEquipmentConsumableModel : BaseEntityModel<EggGraderEquipmentConsumable, EggGraderEquipmentConsumableModel>
       , IFactory<EggGraderEquipmentConsumable, EggGraderEquipmentConsumableModel>
{
    /// <summary>
    /// Starts from a fresh entity so that a new consumable can be built with no arguments.
    /// </summary>
    public EggGraderEquipmentConsumableModel() : this(new())
    { }

    public EggGraderEquipmentConsumableModel(EggGraderEquipmentConsumable eggGraderEquipmentConsumable) : base(eggGraderEquipmentConsumable)
    {
    }

    public static EggGraderEquipmentConsumableModel New(EggGraderEquipmentConsumable e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? EggGraderEquipmentId => _entity.EggGraderEquipmentId;

    public Guid? ProductId => _entity.ProductId;

    public decimal RatePerThousandEggs
    {
        get => _entity.RatePerThousandEggs;
        set => SetProperty(_entity.RatePerThousandEggs, value, _entity, (u, n) => u.RatePerThousandEggs = n);
    }

    public Guid? UOMId => _entity.UOMId;

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public Product Product
    {
        get => _entity.Product;
        // Only the navigation is assigned here; ProductId keeps reading the entity's own field,
        // which this setter does not touch.
        set => SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
    }

    public UOM UOM
    {
        get => _entity.UOM;
        set => SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
    }

}
