/*
 * Wraps a ProductSupplier entity, exposing its fields as model properties that read from and write
 * to the entity without keeping a copy. The product and supplier ids have private setters and
 * follow the navigation properties. Assigning Product or Supplier stores the object and then its
 * Id, and assigning null clears both.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models
{
    public class ProductSupplierModel : BaseEntityModel<ProductSupplier, ProductSupplierModel>, IFactory<ProductSupplier, ProductSupplierModel>
    {
        public ProductSupplierModel() : this((new ProductSupplier())) { }
        public ProductSupplierModel(ProductSupplier productSupplier) : base(productSupplier)
        {
        }
        /// <summary>
        /// Does the same as the entity constructor, as a static method that takes the entity to
        /// wrap.
        /// </summary>
        public static ProductSupplierModel New (ProductSupplier e) => new ProductSupplierModel(e);


        public Guid? Id => _entity.Id;
        public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, ( u, n) => u.ProductId = n); }
        public Guid? SupplierId { get => _entity.SupplierId; private set => SetProperty(_entity.SupplierId, value, _entity, ( u, n) => u.SupplierId = n); }
        public string SupplierReference { get => _entity.SupplierReference; set => SetProperty(_entity.SupplierReference, value, _entity, ( u, n) => u.SupplierReference = n); }
        public string GTIN { get => _entity.GTIN; set => SetProperty(_entity.GTIN, value, _entity, ( u, n) => u.GTIN = n); }
        public Product Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, ( u, n) => u.Product = n); ProductId = value?.Id; } }
        public Supplier Supplier { get => _entity.Supplier; set { SetProperty(_entity.Supplier, value, _entity, ( u, n) => u.Supplier = n); SupplierId = value?.Id; } }
    }
}
