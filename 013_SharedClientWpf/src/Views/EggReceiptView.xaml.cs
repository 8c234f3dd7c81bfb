/*
 * Outside the designer, resolves the egg receipt view model from the service locator, makes it the
 * DataContext and calls EnsureInitializedAsync on each Loaded event.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class EggReceiptView : UserControl
{
    private readonly EggReceiptViewModel? _viewModel;

    public EggReceiptView()
    {
        InitializeComponent();

        // In design mode no services are resolved and the view model stays null.
        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            return;

        _viewModel = ServiceLocator.GetRequiredService<EggReceiptViewModel>();
        DataContext = _viewModel;
        Loaded += async (_, _) => await _viewModel.EnsureInitializedAsync();
    }
}
