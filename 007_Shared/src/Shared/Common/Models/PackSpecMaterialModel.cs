/*
 * Wraps one PackSpecMaterial entity for editing and ties it to the PackSpecLevelModel that owns
 * it. Getters read straight from the wrapped entity. Setters hand SetProperty the current value,
 * the new value, the entity and a lambda that assigns the entity field. The related product, unit,
 * separator product and separator unit are set as objects. Each of those setters then copies the
 * object's Id into a privately settable key, so a key changes only together with its object.
 */
#nullable enable

using System;
using Shared.Common.Entities;


namespace Shared.Common.Models
{
    public class PackSpecMaterialModel : BaseEntityModel<PackSpecMaterial>
    {
        /// <summary>
        /// Set once by the constructor and read by LevelNumber, so this material reports whatever
        /// number the parent level currently holds.
        /// </summary>
        public PackSpecLevelModel PackSpecLevel { get; private set; }
        public PackSpecMaterialModel(PackSpecMaterial packSpecMaterial, PackSpecLevelModel parentLevelModel) : base(packSpecMaterial)
        {
            PackSpecLevel = 
                parentLevelModel;
        }

        public Guid? Id
        {
            get => _entity.Id;
        }

        public Guid? PackSpecLevelId
        {
            get => _entity.PackSpecLevelId;
            private set => SetProperty(_entity.PackSpecLevelId, value, _entity, (u, n) => u.PackSpecLevelId = n);
        }

        public Guid? ProductId
        {
            get => _entity.ProductId;
            private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
        }

        /// <summary>
        /// Quantities are stored as given, with no range check in this class, so zero or negative
        /// values reach the entity unchanged.
        /// </summary>
        public decimal Quantity
        {
            get => _entity.Quantity;
            set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
        }

        public decimal QuantityPerLayer
        {
            get => _entity.QuantityPerLayer;
            set => SetProperty(_entity.QuantityPerLayer, value, _entity, (u, n) => u.QuantityPerLayer = n);
        }

        public Guid? UOMId
        {
            get => _entity.UOMId;
            private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n);
        }

        public Guid? SeparatorProductId
        {
            get => _entity.SeparatorProductId;
            private set => SetProperty(_entity.SeparatorProductId, value, _entity, (u, n) => u.SeparatorProductId = n);
        }

        public decimal SeparatorQuantityPerLayer
        {
            get => _entity.SeparatorQuantityPerLayer;
            set => SetProperty(_entity.SeparatorQuantityPerLayer, value, _entity, (u, n) => u.SeparatorQuantityPerLayer = n);
        }

        public Guid? SeparatorUOMId
        {
            get => _entity.SeparatorUOMId;
            private set => SetProperty(_entity.SeparatorUOMId, value, _entity, (u, n) => u.SeparatorUOMId = n);
        }

        /// <summary>
        /// Falls back to 0 when PackSpecLevel is null, so callers get 0 rather than an exception.
        /// </summary>
        public int LevelNumber
        {
            get => PackSpecLevel?.LevelNumber ?? 0;
        }

        public Product? Product
        {
            get => _entity.Product;
            set
            {
                SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
                // Keeps the key in step with the object, so assigning null also clears ProductId.
                ProductId = value?.Id;
            }   
        }

        public UOM? UOM
        {
            get => _entity.UOM;
            set
            {
                SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
                UOMId = value?.Id;
            }
        }

        public Product? SeparatorProduct
        {
            get => _entity.SeparatorProduct;
            set
            {
                SetProperty(_entity.SeparatorProduct, value, _entity, (u, n) => u.SeparatorProduct = n);
                // The separator product and its key change together in the same way, and null
                // clears both.
                SeparatorProductId = value?.Id;
            }
        }

        public UOM? SeparatorUOM
        {
            get => _entity.SeparatorUOM;
            set
            {
                SetProperty(_entity.SeparatorUOM, value, _entity, (u, n) => u.SeparatorUOM = n);
                SeparatorUOMId = value?.Id;
            }
        }



    }
}
