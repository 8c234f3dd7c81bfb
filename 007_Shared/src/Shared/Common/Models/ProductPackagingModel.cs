/*
 * Wraps a ProductPackaging entity and mirrors its line entities as ProductPackagingLineModel
 * objects in an observable collection. Scalar properties read from and write to the entity through
 * SetProperty. ProductId and UOMId can only change by assigning Product or UOM, which copy that
 * object's Id, or null.
 */
using Shared.Common.Entities;
using System.Collections.ObjectModel;

namespace Shared.Common.Models
{
    public class ProductPackagingModel : BaseEntityModel<ProductPackaging, ProductPackagingModel>, IFactory<ProductPackaging, ProductPackagingModel>
    {
        public ProductPackagingModel() : this((new ProductPackaging())) { }
        /// <summary>
        /// Initialised as a field so it already exists when the constructor body hands it to
        /// SyncCollection.
        /// </summary>
        public ObservableCollection<ProductPackagingLineModel> ProductPackagingLines { get; } = new ();

        public ProductPackagingModel(ProductPackaging productPackaging) : base(productPackaging)
        {
            // When the entity's lines are null, the ??= assigns an empty list to the entity
            // itself, so SyncCollection never receives null.
            SyncCollection<ProductPackagingLine, ProductPackagingLineModel>(productPackaging.ProductPackagingLines ??= new(), ProductPackagingLines);
        }

        public static ProductPackagingModel New (ProductPackaging e) => new ProductPackagingModel(e);


        public Guid? Id => _entity.Id;
        public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, ( u, n) => u.ProductId = n); }
        public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, ( u, n) => u.UOMId = n); }
        public string Name { get => _entity.Name; set => SetProperty(_entity.Name, value, _entity, ( u, n) => u.Name = n); }
        public decimal Quantity { get => _entity.Quantity; set => SetProperty(_entity.Quantity, value, _entity, ( u, n) => u.Quantity = n); }
        public string GTIN { get => _entity.GTIN; set => SetProperty(_entity.GTIN, value, _entity, ( u, n) => u.GTIN = n); }
        public string AltReference { get => _entity.AltReference; set => SetProperty(_entity.AltReference, value, _entity, ( u, n) => u.AltReference = n); }
        /// <summary>
        /// Unlike the line model, setting Product here leaves UOM unchanged.
        /// </summary>
        public Product Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, ( u, n) => u.Product = n); ProductId = value?.Id; } }
        public UOM UOM { get => _entity.UOM; set { SetProperty(_entity.UOM, value, _entity, ( u, n) => u.UOM = n); UOMId = value?.Id; } }
    }
}
