/*
 * Wraps a BOMLine entity for binding: each property reads and writes the entity directly through
 * SetProperty, which raises change notifications only when the value actually differs. The id
 * properties have private setters and are kept in step by the Product and UOM setters, so
 * assigning a product also sets ProductId and replaces the unit of measure with the product's own,
 * which in turn sets UOMId.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;
public partial class BOMLineModel : BaseEntityModel<BOMLine, BOMLineModel>, IFactory<BOMLine, BOMLineModel>
{
    [ObservableProperty]
    private bool isSelected;

    [ObservableProperty]
    private bool isPhantom;

    /// <summary>
    /// The parameterless form wraps a fresh BOMLine so the model always has an entity to forward
    /// to.
    /// </summary>
    public BOMLineModel() : this(new BOMLine()) { }
    public BOMLineModel(BOMLine bomLine) : base(bomLine) { }

    /// <summary>
    /// Satisfies IFactory so SyncCollection can build line models from entities.
    /// </summary>
    public static BOMLineModel New(BOMLine e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? BOMId
    {
        get => _entity.BOMId;
        private set => SetProperty(_entity.BOMId, value, _entity, (u, n) => u.BOMId = n);
    }

    public int LineNumber
    {
        get => _entity.LineNumber;
        set => SetProperty(_entity.LineNumber, value, _entity, (u, n) => u.LineNumber = n);
    }

    public Guid? ProductId
    {
        get => _entity.ProductId;
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }
    public decimal ProductQuantity
    {
        get => _entity.ProductQuantity;
        set => SetProperty(_entity.ProductQuantity, value, _entity, (u, n) => u.ProductQuantity = n);
    }

    public Guid? UOMId
    {
        get => _entity.UOMId;
        private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n);
    }

    public Product Product
    {
        get => _entity.Product;
        set
        {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);

            ProductId = value?.Id;
            UOM = value?.UOM ?? null;
        }
    }

    public UOM UOM
    {
        get => _entity.UOM;
        set
        {
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);

            UOMId = value?.Id;
        }
    }
}
