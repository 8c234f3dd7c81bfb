using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Product search of the back-office ProductSearchWindow: the terminal product search, limited to one product type
/// when no filter is given and a default type is.
/// </summary>
public partial class ProductSearchVM : ProductSearchViewModel
{
    /// <summary>
    /// No caller passes a stock location; it is taken so the window's signature stays as it is.
    /// </summary>
    public ProductSearchVM(ProductFilter? filter = null, Location? stockLocation = null, Guid? defaultProductTypeId = null)
        : base(filter ?? (defaultProductTypeId is Guid productTypeId ? new ProductFilter { ProductTypeIds = [productTypeId] } : null))
    {
    }
}
