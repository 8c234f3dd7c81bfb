/*
 * At run time, binds the egg transport view model resolved from the service locator and awaits its
 * EnsureInitializedAsync every time the control raises Loaded.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class EggTransportView : UserControl
{
    private readonly EggTransportViewModel? _viewModel;

    public EggTransportView()
    {
        InitializeComponent();

        // The designer gets the bare XAML, with no DataContext and no services resolved.
        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            return;

        _viewModel = ServiceLocator.GetRequiredService<EggTransportViewModel>();
        DataContext = _viewModel;
        Loaded += async (_, _) => await _viewModel.EnsureInitializedAsync();
    }
}
