/*
 * Search dialog that returns one TradeLot. It creates its view model directly, with no arguments,
 * and takes the chosen lot and the dialog outcome from RequestClose.
 */
using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using Notification.Wpf;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for TradeLotSearchWindow.xaml
/// </summary>
public partial class TradeLotSearchWindow : BackofficeWindow
{
    /// <summary>
    /// Null until RequestClose fires.
    /// </summary>
    public TradeLot Result;

    public TradeLotSearchWindow()
    {
        var viewModel = new TradeLotSearchVM();
        viewModel.Window = this;
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        // InitializeComponent runs after DataContext is set, so bindings see the view model as
        // soon as the XAML is built.
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, TradeLot result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
