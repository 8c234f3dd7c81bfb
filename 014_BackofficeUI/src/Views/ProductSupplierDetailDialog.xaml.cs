/*
 * Dialog that edits the supplier entry of the given product, returning the edited supplier through
 * Result and the outcome through DialogResult.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class ProductSupplierDetailDialog : BackofficeWindow
    {
        public ProductSupplier? Result;
        private readonly ProductSupplierDetailVM _viewModel;

        /// <summary>
        /// A null productSupplier is passed on to the view model.
        /// </summary>
        public ProductSupplierDetailDialog(Product product, ProductSupplier? productSupplier = null)
        {
            InitializeComponent();

            _viewModel = new ProductSupplierDetailVM(product, productSupplier);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, ProductSupplier? result)
        {
            Result = result;
            // Because assigning DialogResult closes the window, Result is set on the line before
            // so it is ready when ShowDialog returns.
            DialogResult = hasResult;
        }
    }
}
