/*
 * Shows a production run preview whose view model is built by the caller and passed in, then
 * linked to this window and bound.
 */
using System.Windows;
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class ProductionRunPreviewWindow : BackofficeWindow
{
    public ProductionRunPreviewWindow(ProductionRunPreviewVM viewModel)
    {
        InitializeComponent();

        viewModel.Window = this;
        DataContext = viewModel;
    }
}
