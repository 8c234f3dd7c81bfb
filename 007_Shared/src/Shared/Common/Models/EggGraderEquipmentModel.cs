/*
 * Wraps an EggGraderEquipment entity and mirrors its consumables in an observable collection of
 * EggGraderEquipmentConsumableModel filled at construction, alongside settable Name and
 * EggGraderTrack and read-only Id and EggGraderId.
 */
using PolyType;
using Shared.Common.Entities;
using Shared.Common.Services;
using System;
using System.Collections.ObjectModel;

namespace Shared.Common.Models;

public class EggGraderEquipmentModel : BaseEntityModel<EggGraderEquipment, EggGraderEquipmentModel>
        , IFactory<EggGraderEquipment, EggGraderEquipmentModel>
{
    /// <summary>
    /// Created by its field initializer before the constructor body runs, so it already exists when
    /// SyncCollection fills it.
    /// </summary>
    public ObservableCollection<EggGraderEquipmentConsumableModel> EggGraderEquipmentConsumables { get; } = [];
    public EggGraderEquipmentModel() : this(new())
    { }

    public EggGraderEquipmentModel(EggGraderEquipment eggGraderEquipment) : base(eggGraderEquipment)
    {
        // Gives the entity an empty consumables collection when it has none, so SyncCollection
        // never receives null from this constructor.
        eggGraderEquipment.EggGraderEquipmentConsumables ??= [];

        SyncCollection(eggGraderEquipment.EggGraderEquipmentConsumables, EggGraderEquipmentConsumables);
    }

    public static EggGraderEquipmentModel New(EggGraderEquipment e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? EggGraderId => _entity.EggGraderId;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public int EggGraderTrack
    {
        get => _entity.EggGraderTrack;
        set => SetProperty(_entity.EggGraderTrack, value, _entity, (u, n) => u.EggGraderTrack = n);
    }
}
