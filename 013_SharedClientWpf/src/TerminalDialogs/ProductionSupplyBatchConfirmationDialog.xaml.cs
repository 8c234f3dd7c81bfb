/*
 * Shows a supply batch confirmation view model as a dialog: it binds the view model before loading
 * the XAML, starts its async initialization once the window raises Loaded, and turns
 * RequestClose's flag into DialogResult.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;
using System;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class ProductionSupplyBatchConfirmationDialog : TerminalDialog
{
    private readonly ProductionSupplyBatchConfirmationViewModel? _viewModel;

    public ProductionSupplyBatchConfirmationDialog(ProductionSupplyBatchConfirmationViewModel viewModel)
    {
        _viewModel = viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;
        DataContext = _viewModel;
        InitializeComponent();

        Loaded += ProductionSupplyBatchConfirmationDialog_Loaded;
    }

    /// <summary>
    /// Initialization waits for Loaded so the window can appear before the view model's async work
    /// completes; async void fits the event handler signature.
    /// </summary>
    private async void ProductionSupplyBatchConfirmationDialog_Loaded(object sender, RoutedEventArgs e)
    {
        if (_viewModel == null) return;
        await _viewModel.EnsureInitializedAsync();
    }

    private void ViewModel_RequestClose(bool result)
    {
        DialogResult = result;
    }
}
