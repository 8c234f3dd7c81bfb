/*
 * Wraps a ProductPackagingLine entity as a model whose properties read and write the entity
 * directly, keeping no copy of the values. Plain values go through SetProperty with a lambda that
 * assigns the entity field. The foreign-key ids have private setters and change only when the
 * matching navigation property is set, so each id stays paired with its object.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models
{
    public class ProductPackagingLineModel : BaseEntityModel<ProductPackagingLine, ProductPackagingLineModel>, IFactory<ProductPackagingLine, ProductPackagingLineModel>
    {
        public ProductPackagingLineModel() : this((new ProductPackagingLine())) { }
        public ProductPackagingLineModel(ProductPackagingLine productPackagingLine) : base(productPackagingLine)
        {
        }
        public static ProductPackagingLineModel New (ProductPackagingLine e) => new ProductPackagingLineModel(e);


        public Guid? Id => _entity.Id;
        public Guid? ProductPackagingId { get => _entity.ProductPackagingId; private set => SetProperty(_entity.ProductPackagingId, value, _entity, ( u, n) => u.ProductPackagingId = n); }
        public int LineNumber { get => _entity.LineNumber; set => SetProperty(_entity.LineNumber, value, _entity, ( u, n) => u.LineNumber = n); }
        public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, ( u, n) => u.ProductId = n); }
        public decimal Quantity { get => _entity.Quantity; set => SetProperty(_entity.Quantity, value, _entity, ( u, n) => u.Quantity = n); }
        public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, ( u, n) => u.UOMId = n); }
        /// <summary>
        /// Assigning the packaging also copies its Id, or null when it is cleared.
        /// </summary>
        public ProductPackaging ProductPackaging { get => _entity.ProductPackaging; set { SetProperty(_entity.ProductPackaging, value, _entity, ( u, n) => u.ProductPackaging = n); ProductPackagingId = value?.Id; } }
        /// <summary>
        /// Setting a product cascades: ProductId takes its Id, and UOM takes the product's own
        /// unit, whose setter in turn fills UOMId. Setting null clears all four.
        /// </summary>
        public Product Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, ( u, n) => u.Product = n); ProductId = value?.Id; UOM = value?.UOM; } }
        public UOM UOM { get => _entity.UOM; set { SetProperty(_entity.UOM, value, _entity, ( u, n) => u.UOM = n); UOMId = value?.Id; } }
    }
}
