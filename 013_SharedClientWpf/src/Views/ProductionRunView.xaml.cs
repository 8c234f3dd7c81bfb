/*
 * Wraps a ProductionRunViewModelBase supplied by the caller and mirrors the IsViewMode dependency
 * property onto it, so the flag can be set from XAML or bindings. The view model is initialized on
 * each Loaded event.
 */
using Notification.Wpf;
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Events;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class ProductionRunView : UserControl
{
    public static readonly DependencyProperty IsViewModeProperty = DependencyProperty.Register(
        nameof(IsViewMode), typeof(bool), typeof(ProductionRunView), new PropertyMetadata(default(bool), OnIsViewModeChanged));
    private ProductionRunViewModelBase _viewModel;

    public bool IsViewMode
    {
        get => (bool)GetValue(IsViewModeProperty);
        set => SetValue(IsViewModeProperty, value);
    }

    public ProductionRunView(ProductionRunViewModelBase viewmodel)
	{
        InitializeComponent();
        _viewModel = viewmodel;
        DataContext = _viewModel;
        // Copies the value the property holds now, and later changes reach the view model through
        // OnIsViewModeChanged.
        _viewModel.IsViewMode = IsViewMode;
        Loaded += ProductionRunView_Loaded;
    }

    private static void OnIsViewModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var view = (ProductionRunView)d;
        // The callback can run before the constructor assigns the view model, for example during
        // InitializeComponent.
        if (view._viewModel != null)
        {
            view._viewModel.IsViewMode = (bool)e.NewValue;
        }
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
