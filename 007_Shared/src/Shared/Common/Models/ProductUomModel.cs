/*
 * Wraps a ProductUom entity, exposing a product, a unit, a decimal factor and three flags as
 * properties that pass reads and writes through to the entity. The ids have private setters and
 * are set only from Product and UOM.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models
{
    public class ProductUomModel : BaseEntityModel<ProductUom, ProductUomModel>, IFactory<ProductUom, ProductUomModel>
    {
        public ProductUomModel() : this((new ProductUom())) { }
        public ProductUomModel(ProductUom productUom) : base(productUom)
        {
        }
        public static ProductUomModel New (ProductUom e) => new ProductUomModel(e);


        public Guid? Id => _entity.Id;
        public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, ( u, n) => u.ProductId = n); }
        public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, ( u, n) => u.UOMId = n); }
        /// <summary>
        /// Stored as given; nothing here checks its sign or that it is non-zero.
        /// </summary>
        public decimal ToBaseFactor { get => _entity.ToBaseFactor; set => SetProperty(_entity.ToBaseFactor, value, _entity, ( u, n) => u.ToBaseFactor = n); }
        public bool UseInSales { get => _entity.UseInSales; set => SetProperty(_entity.UseInSales, value, _entity, ( u, n) => u.UseInSales = n); }
        public bool UseInPurchase { get => _entity.UseInPurchase; set => SetProperty(_entity.UseInPurchase, value, _entity, ( u, n) => u.UseInPurchase = n); }
        public bool AutoPack { get => _entity.AutoPack; set => SetProperty(_entity.AutoPack, value, _entity, ( u, n) => u.AutoPack = n); }
        /// <summary>
        /// Setting Product also sets UOM to the product's own unit, overwriting any unit chosen
        /// before. The UOM setter then fills UOMId.
        /// </summary>
        public Product Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, ( u, n) => u.Product = n); ProductId = value?.Id; UOM = value?.UOM; } }
        public UOM UOM { get => _entity.UOM; set { SetProperty(_entity.UOM, value, _entity, ( u, n) => u.UOM = n); UOMId = value?.Id; } }
    }
}
