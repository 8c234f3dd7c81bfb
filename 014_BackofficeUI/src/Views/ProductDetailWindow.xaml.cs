/*
 * Binds a ProductDetailVM created from an optional product id.
 */
using Backoffice.UI.ViewModels;
using Notification.Wpf.Controls;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class ProductDetailWindow : BackofficeWindow
    {
        private readonly ProductDetailVM _viewModel;

        public ProductDetailWindow(Guid? id = null)
        {
            InitializeComponent();

            _viewModel = new ProductDetailVM(id);
            _viewModel.Window = this;
            DataContext = _viewModel;
            // Close is attached directly as a method group, so RequestClose must take no
            // arguments.
            _viewModel.RequestClose += Close;
        }
    }
}
