/*
 * Builds the editable view of a PackSpec. Its levels and products are mirrored into observable
 * collections of child models, and the materials of all levels are flattened into one read-only
 * list. RefreshStuff renumbers the levels and links each to the one before it. It runs once at the
 * end of construction and whenever either collection sync invokes its second callback. The
 * flattening subscription is held in _disposables.
 */
#nullable enable
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;

namespace Shared.Common.Models
{
    public class PackSpecModel : BaseEntityModel<PackSpec, PackSpecModel>, IFactory<PackSpec, PackSpecModel>
    {
        public PackSpecModel() : this(new PackSpec()) { }

        public ObservableCollection<PackSpecLevelModel> PackSpecLevels { get; } = [];

        public ObservableCollection<PackSpecProductModel> PackSpecProducts { get; } = [];

        public PackSpecModel(PackSpec packSpec) : base(packSpec)
        {
            // Gives a null level list an empty list on the entity itself before syncing.
            packSpec.PackSpecLevels ??= [];
            SyncCollection(packSpec.PackSpecLevels ?? [], PackSpecLevels, (_, _) => { }, (_, _) => RefreshStuff());

            packSpec.PackSpecProducts ??= [];
            SyncCollection(packSpec.PackSpecProducts, PackSpecProducts, (_, _) => { }, (_, _) => RefreshStuff());

            // Uses DynamicData to flatten every level's PackSpecMaterials into one list. The bound
            // result is captured in packSpecMaterials and the subscription is kept in
            // _disposables.
            _disposables.Add(
                PackSpecLevels.ToObservableChangeSet()
                .TransformMany(x => x.PackSpecMaterials)
                .Bind(out var packSpecMaterials)
                .Subscribe());

            PackSpecMaterials = packSpecMaterials;

            RefreshStuff();

        }

        public static PackSpecModel New(PackSpec e) => new(e);
        public Guid? Id
        {
            get => _entity.Id;
        }

        public string Code
        {
            get => _entity.Code;
            set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
        }

        public string? Name
        {
            get => _entity.Name;
            set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
        }

        public bool IsActive
        {
            get => _entity.IsActive;
            set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
        }

        public Guid? HandlingUnitTypeId
        {
            get => _entity.HandlingUnitTypeId;
            private set => SetProperty(_entity.HandlingUnitTypeId, value, _entity, (u, n) => u.HandlingUnitTypeId = n);
        }

        public HandlingUnitType? HandlingUnitType
        {
            get => _entity.HandlingUnitType;
            set
            {
                SetProperty(_entity.HandlingUnitType, value, _entity, (u, n) => u.HandlingUnitType = n);
                HandlingUnitTypeId = value?.Id;
            }
        }

        public ReadOnlyObservableCollection<PackSpecMaterialModel> PackSpecMaterials { get; }


        /// <summary>
        /// Sorts the levels by their current LevelNumber, then rewrites the numbers as 1, 2, 3 and
        /// points each level at the one before it. For example, levels numbered 3, 7 and 5 become 1
        /// (was 3), 2 (was 5, previous is the first) and 3 (was 7). OrderBy is stable, so levels
        /// with equal numbers keep their collection order. An empty collection leaves nothing to
        /// renumber.
        /// </summary>
        private void RefreshStuff()
        {
            var levelModels = PackSpecLevels
                   .OrderBy(x => x.LevelNumber)
                   .ToList()!;

            PackSpecLevelModel? prev = null;
            
            foreach (var lvl in levelModels)
            {
                if (prev is null)
                {
                    lvl.LevelNumber = 1;
                    lvl.PreviousPackSpecLevel = null;
                }
                else
                {
                    lvl.LevelNumber = prev.LevelNumber! + 1;
                    lvl.PreviousPackSpecLevel = prev;
                }
                prev = lvl;
            }            
        }


    }
}
