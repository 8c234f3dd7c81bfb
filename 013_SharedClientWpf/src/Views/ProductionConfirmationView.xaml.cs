/*
 * Binds the view to a ProductionConfirmationViewModel taken from the service locator and calls its
 * EnsureInitializedAsync on every Loaded event.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class ProductionConfirmationView : UserControl
{
    private ProductionConfirmationViewModel _viewModel;
    public ProductionConfirmationView()
	{
		InitializeComponent();

        // Returns before resolving the view model or attaching the Loaded handler, so nothing runs
        // in the designer.
        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            return;

        _viewModel = ServiceLocator.GetRequiredService<ProductionConfirmationViewModel>();
        DataContext = _viewModel;
        Loaded += ProductionRunView_Loaded;
    }
    private async void ProductionRunView_Loaded(object sender, RoutedEventArgs e)
    {
        if (_viewModel == null)
        {
            return;
        }
        await _viewModel.EnsureInitializedAsync();
    }
}
