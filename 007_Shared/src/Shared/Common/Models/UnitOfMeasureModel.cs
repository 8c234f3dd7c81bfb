/*
 * Wraps unit-of-measure categories and units in models that read each property from the wrapped
 * entity and pass every edit to SetProperty with that entity and an assignment lambda. UOMModel
 * exposes both the ids and the navigation objects for its base unit and category, and only the
 * navigation setters update both.
 */
using Data.Entities.Enums;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class UOMCategoryModel : BaseEntityModel<UOMCategory, UOMCategoryModel>, IFactory<UOMCategory, UOMCategoryModel>
{
    public UOMCategoryModel() : this(new UOMCategory())
    {
    }

    public UOMCategoryModel(UOMCategory uomCategory) : base(uomCategory)
    {
    }

    /// <summary>
    /// Static factory required by IFactory; it wraps an existing category the same way as the
    /// entity constructor.
    /// </summary>
    public static UOMCategoryModel New(UOMCategory e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
}

/// <summary>
///  Represents a Unit of Measure (UOM) in the view model.
/// </summary>
public class UOMModel : BaseEntityModel<UOM, UOMModel>, IFactory<UOM, UOMModel>
{
    public UOMModel() : this(new UOM())
    {
    }

    public UOMModel(UOM uom) : base(uom)
    {
    }

    public static UOMModel New(UOM e) => new(e);

    public Guid? Id => _entity.Id;

    public UomType UomType
    {
        get => _entity.UomType;
        set => SetProperty(_entity.UomType, value, _entity, (u, n) => u.UomType = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string Abbreviation
    {
        get => _entity.Abbreviation;
        set => SetProperty(_entity.Abbreviation, value, _entity, (u, n) => u.Abbreviation = n);
    }

    /// <summary>
    /// Setting only the id leaves BaseUom untouched, so the id and the object can differ until
    /// BaseUom is assigned; CategoryId behaves the same way.
    /// </summary>
    public Guid? BaseUomId
    {
        get => _entity.BaseUomId;
        set => SetProperty(_entity.BaseUomId, value, _entity, (u, n) => u.BaseUomId = n);
    }

    public Guid? CategoryId
    {
        get => _entity.CategoryId;
        set => SetProperty(_entity.CategoryId, value, _entity, (u, n) => u.CategoryId = n);
    }

    public decimal Factor
    {
        get => _entity.Factor;
        set => SetProperty(_entity.Factor, value, _entity, (u, n) => u.Factor = n);
    }

    public bool IsReferenceUnit
    {
        get => _entity.IsReferenceUnit;
        set => SetProperty(_entity.IsReferenceUnit, value, _entity, (u, n) => u.IsReferenceUnit = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public bool IsSystemBaseUnit
    {
        get => _entity.IsSystemBaseUnit;
        set => SetProperty(_entity.IsSystemBaseUnit, value, _entity, (u, n) => u.IsSystemBaseUnit = n);
    }

    public UOM? BaseUom
    {
        get => _entity.BaseUom;
        set
        {
            SetProperty(_entity.BaseUom, value, _entity, (u, n) => u.BaseUom = n);
            // Writes the matching id right after the navigation object; a null unit sets BaseUomId
            // to null, and nameof(BaseUom) is passed as the property name for the id change.
            SetProperty(_entity.BaseUomId, value?.Id, _entity, (u, n) => u.BaseUomId = n, nameof(BaseUom));
        }
    }

    public UOMCategory? Category
    {
        get => _entity.Category;
        set
        {
            SetProperty(_entity.Category, value, _entity, (u, n) => u.Category = n);
            // Same pairing as BaseUom: the category id follows the assigned category and becomes
            // null when the category is null.
            SetProperty(_entity.CategoryId, value?.Id, _entity, (u, n) => u.CategoryId = n, nameof(Category));
        }
    }
}
