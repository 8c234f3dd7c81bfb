/*
 * Wraps one PackSpecProduct entity: a product line on a pack spec with a quantity and a total
 * quantity, each with its own unit. Getters read the entity, and setters pass the current and new
 * value with an assigning lambda to SetProperty. The related pack spec, product and both units
 * have public setters. Each of those setters also writes the matching Id through a private setter,
 * so key and object stay paired.
 */
#nullable enable
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.Models
{
    public class PackSpecProductModel : BaseEntityModel<PackSpecProduct, PackSpecProductModel>, IFactory<PackSpecProduct, PackSpecProductModel>
    {
        /// <summary>
        /// Wraps a newly constructed PackSpecProduct.
        /// </summary>
        public PackSpecProductModel() : this(new PackSpecProduct()) { }
        public PackSpecProductModel(PackSpecProduct packSpecProduct) : base(packSpecProduct)
        {
        }
        /// <summary>
        /// Static factory matching IFactory&lt;PackSpecProduct, PackSpecProductModel&gt;; it just
        /// calls the entity constructor.
        /// </summary>
        public static PackSpecProductModel New(PackSpecProduct e) => new(e);
        public System.Guid? Id
        {
            get => _entity.Id;
        }
        public string? Name
        {
            get => _entity.Name;
            set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
        }
        /// <summary>
        /// The Id keys cannot be set from outside; they change only by assigning the related
        /// object.
        /// </summary>
        public System.Guid? PackSpecId
        {
            get => _entity.PackSpecId;
            private set => SetProperty(_entity.PackSpecId, value, _entity, (u, n) => u.PackSpecId = n);
        }
        public System.Guid? ProductId
        {
            get => _entity.ProductId;
            private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
        }
        public decimal Quantity
        {
            get => _entity.Quantity;
            set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
        }
        /// <summary>
        /// Quantity and TotalQuantity are set independently, and nothing here derives one from the
        /// other.
        /// </summary>
        public decimal TotalQuantity
        {
            get => _entity.TotalQuantity;
            set => SetProperty(_entity.TotalQuantity, value, _entity, (u, n) => u.TotalQuantity = n);
        }
        public System.Guid? QuantityUOMId
        {
            get => _entity.QuantityUOMId;
            private set => SetProperty(_entity.QuantityUOMId, value, _entity, (u, n) => u.QuantityUOMId = n);
        }
        public System.Guid? TotalQuantityUOMId
        {
            get => _entity.TotalQuantityUOMId;
            private set => SetProperty(_entity.TotalQuantityUOMId, value, _entity, (u, n) => u.TotalQuantityUOMId = n);
        }
        public PackSpec? PackSpec
        {
            get => _entity.PackSpec;
            set
            {
                SetProperty(_entity.PackSpec, value, _entity, (u, n) => u.PackSpec = n);
                // Setting PackSpec to null also clears PackSpecId.
                PackSpecId = value?.Id;
            }
        }
        public Product? Product
        {
            get => _entity.Product;
            set
            {
                SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
                ProductId = value?.Id;
            }
        }
        public UOM? QuantityUOM
        {
            get => _entity.QuantityUOM;
            set
            {
                SetProperty(_entity.QuantityUOM, value, _entity, (u, n) => u.QuantityUOM = n);
                // QuantityUOM and TotalQuantityUOM each update only their own key, so the two
                // units may differ.
                QuantityUOMId = value?.Id;
            }
        }
        public UOM? TotalQuantityUOM
        {
            get => _entity.TotalQuantityUOM;
            set
            {
                SetProperty(_entity.TotalQuantityUOM, value, _entity, (u, n) => u.TotalQuantityUOM = n);
                TotalQuantityUOMId = value?.Id;
            }
        }
    }
}
