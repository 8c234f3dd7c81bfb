using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class StockEntryView : UserControl
{
    private StockEntryViewModel _viewModel;
    public StockEntryView()
	{
		InitializeComponent();

        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            return;

        _viewModel = ServiceLocator.GetRequiredService<StockEntryViewModel>();
        DataContext = _viewModel;

        Loaded += StockEntryView_Loaded;
    }
    private async void StockEntryView_Loaded(object sender, RoutedEventArgs e)
    {
        if (_viewModel == null)
        {
            return;
        }
        await _viewModel.EnsureInitializedAsync();
    }
}
