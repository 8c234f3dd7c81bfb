/*
 * Resolves TransportReceiptViewModel from the service locator and sets it as the data context,
 * with no initialization call on Loaded.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

public partial class TransportReceiptView : UserControl
{
    public TransportReceiptView()
    {
        InitializeComponent();

        if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            return;

        var viewModel = ServiceLocator.GetRequiredService<TransportReceiptViewModel>();
        DataContext = viewModel;
    }
}
