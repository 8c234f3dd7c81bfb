using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Entities;

/// <summary>
/// Junction entity defining which product types a supplier provides.
/// </summary>
public partial class SupplierProductType : BaseEntity
{
    /// <summary>
    /// Both keys are nullable, so a row may exist before either side is linked.
    /// </summary>
    [ObservableProperty]
    public partial Guid? SupplierId { get; set; }

    [ObservableProperty]
    public partial Guid? ProductTypeId { get; set; }

    /// <summary>
    /// Declared non-null through null!, so it stays null until loaded or assigned even when
    /// SupplierId is set.
    /// </summary>
    [ObservableProperty]
    public partial Supplier Supplier { get; set; } = null!;

    [ObservableProperty]
    public partial ProductType ProductType { get; set; } = null!;
}
