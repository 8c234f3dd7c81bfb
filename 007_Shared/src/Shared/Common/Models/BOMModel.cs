/*
 * Wraps a BOM entity for binding and keeps its Lines collection mirrored into BOMLineModel
 * wrappers, so adding or removing a line model also changes the entity's line list and marks the
 * BOM as changed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using System.Collections.ObjectModel;

namespace Shared.Common.Models;
public class BOMModel : BaseEntityModel<BOM>
{
    /// <summary>
    /// Plain auto-property not backed by the entity; setting it raises no change notification and
    /// leaves ProductId untouched.
    /// </summary>
    public ProductModel? Product { get; set; }

    public BOMModel() : this(new BOM()) { }

    public ObservableCollection<BOMLineModel> Lines { get; } = [];

    public BOMModel(BOM bom) : base(bom)
    {
        // Guarantees a collection to mirror into; the Lines initializer has already run, so both
        // sides exist before SyncCollection links them.
        bom.Lines ??= new List<BOMLine>();
        SyncCollection(bom.Lines, Lines);
    }

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
    public int FreshEggQuantity
    {
        get => _entity.FreshEggQuantity;
        set => SetProperty(_entity.FreshEggQuantity, value, _entity, (u, n) => u.FreshEggQuantity = n);
    }
    public int BaseQuantity
    {
        get => _entity.BaseQuantity;
        set => SetProperty(_entity.BaseQuantity, value, _entity, (u, n) => u.BaseQuantity = n);
    }
    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
    public Guid? ProductId => _entity.ProductId;

	public string? JalmeRelPackagingTemplateCode
	{
		get => _entity.JalmeRelPackagingTemplateCode;
		set => SetProperty(_entity.JalmeRelPackagingTemplateCode, value, _entity, (u, n) => u.JalmeRelPackagingTemplateCode = n);
	}
	public bool JalmeRelUseAltPackingCenterCode
	{
		get => _entity.JalmeRelUseAltPackingCenterCode;
		set => SetProperty(_entity.JalmeRelUseAltPackingCenterCode, value, _entity, (u, n) => u.JalmeRelUseAltPackingCenterCode = n);
	}
}
