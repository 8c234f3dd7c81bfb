/*
 * Dialog for a product packaging, given the product's UOMs and an optional existing packaging; the
 * RequestClose flag becomes DialogResult and its packaging becomes Result.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class ProductPackagingDetailDialog : BackofficeWindow
    {
        public ProductPackaging? Result;
        private readonly ProductPackagingDetailVM _viewModel;

        public ProductPackagingDetailDialog(List<UOM> productUoms, ProductPackaging? productPackaging = null)
        {
            InitializeComponent();

            _viewModel = new ProductPackagingDetailVM(productUoms, productPackaging);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, ProductPackaging? result)
        {
            // Assigned first so the caller can read it once ShowDialog returns.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
