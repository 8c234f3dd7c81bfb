/*
 * Wraps an EggGraderProductMapping entity as an observable model that links a grader product to a
 * product. The key properties are read-only here and change only through the EggGraderProduct and
 * Product setters. Each of those setters stores the object and then its Id, so the key follows the
 * object and becomes null when the object is cleared. The constructor does not fill the three
 * observable collections, so they start empty.
 */
using System;
using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Util;

namespace Shared.Common.Models;

public class EggGraderProductMappingModel : BaseEntityModel<EggGraderProductMapping, EggGraderProductMappingModel>, IFactory<EggGraderProductMapping, EggGraderProductMappingModel>
{
    public EggGraderProductMappingModel() : this(new EggGraderProductMapping())
    {
    }

    public ObservableCollection<EggGraderLayingHouse> LayingHouses { get; } = [];

    public ObservableCollection<EggGraderProduct> EggGraderProducts { get; } = [];
    public ObservableCollection<EggGraderProductMapping> EggGraderProductMappings { get; } = [];

    public EggGraderProductMappingModel(EggGraderProductMapping eggGraderProductMapping) : base(eggGraderProductMapping)
    {
    }

    public static EggGraderProductMappingModel New(EggGraderProductMapping e)
    {
        return new EggGraderProductMappingModel(e);
    }

    #region Properties

    public Guid? Id => _entity.Id;

    public Guid? EggGraderId => _entity.EggGraderId;
    public Guid? EggGraderProductId => _entity.EggGraderProductId;
    public Guid? ProductId => _entity.ProductId;

    public EggGraderProduct? EggGraderProduct
    {
        get => _entity.EggGraderProduct;
        set
        {
            SetProperty(_entity.EggGraderProduct, value, _entity, (u, n) => u.EggGraderProduct = n);
            // The key is updated through SetProperty as well, so its change goes through the same
            // path as the object's.
            SetProperty(_entity.EggGraderProductId, value?.Id, _entity, (u, n) => u.EggGraderProductId = n);
        }
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            SetProperty(_entity.ProductId, value?.Id, _entity, (u, n) => u.ProductId = n);
        }
    }

    #endregion
}
