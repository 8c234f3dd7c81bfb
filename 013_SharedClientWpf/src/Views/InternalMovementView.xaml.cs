/*
 * Binds the internal movement view model from the service locator as DataContext at run time and
 * calls EnsureInitializedAsync on it whenever the control is loaded.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class InternalMovementView : UserControl
{
    private readonly InternalMovementViewModel? _viewModel;

    public InternalMovementView()
    {
        InitializeComponent();

        // Returning here in design mode leaves _viewModel null and resolves no services.
        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            return;

        _viewModel = ServiceLocator.GetRequiredService<InternalMovementViewModel>();
        DataContext = _viewModel;
        Loaded += async (_, _) => await _viewModel.EnsureInitializedAsync();
    }
}
