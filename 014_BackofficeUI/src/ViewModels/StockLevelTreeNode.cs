/*
 * Holds one node's bindable stock fields and its child nodes; the generated property setters raise
 * change notifications so bound views refresh.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Tree node for stock-by-warehouse tree: location -> product -> lot -> storage unit
/// </summary>
public partial class StockLevelTreeNode : ObservableObject
{
    [ObservableProperty]
    private string _locationName = string.Empty;

    [ObservableProperty]
    private string _productName = string.Empty;

    [ObservableProperty]
    private string _lotCode = string.Empty;

    [ObservableProperty]
    private string _huCode = string.Empty;

    [ObservableProperty]
    private string _uomName = string.Empty;

    [ObservableProperty]
    private decimal _quantity;

    [ObservableProperty]
    private decimal _available;

    /// <summary>
    /// Created once and has no setter, so views stay bound to the same collection; callers add or
    /// remove child nodes rather than replacing it.
    /// </summary>
    public ObservableCollection<StockLevelTreeNode> Children { get; } = new();

    /// <summary>
    /// Defaults to true, so new nodes show open.
    /// </summary>
    [ObservableProperty]
    private bool _isExpanded = true;

    [ObservableProperty]
    private FontWeight _productFontWeight = FontWeights.Normal;
}
