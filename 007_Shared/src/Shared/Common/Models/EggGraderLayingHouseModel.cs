/*
 * Wraps an EggGraderLayingHouse entity. Its only settable member is Location, whose setter assigns
 * the navigation and then copies the location's Id into LocationId, while Id, EggGraderId and
 * LocationId are read-only.
 */
using PolyType;
using Shared.Common.Entities;
using Shared.Common.Services;
using System;

namespace Shared.Common.Models;

public class EggGraderLayingHouseModel : BaseEntityModel<EggGraderLayingHouse, EggGraderLayingHouseModel>
    , IFactory<EggGraderLayingHouse, EggGraderLayingHouseModel>
{
    public EggGraderLayingHouseModel() : this(new())
    { }

    public EggGraderLayingHouseModel(EggGraderLayingHouse eggGraderLayingHouse) : base(eggGraderLayingHouse)
    {
    }

    public static EggGraderLayingHouseModel New(EggGraderLayingHouse e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? EggGraderId => _entity.EggGraderId;

    public Guid? LocationId => _entity.LocationId;

    public Location Location
    {
        get => _entity.Location;
        set
        {
            SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n);
            // A null location sets LocationId to null; without this step LocationId would keep the
            // previous location's Id.
            SetProperty(_entity.LocationId, value?.Id, _entity, (u, n) => u.LocationId = n);
        }
    }
}
