/*
 * Dialog for one product packaging line; the excluded product ids and an optional existing line go
 * to the view model, whose RequestClose yields the dialog result and the line.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class ProductPackagingLineDetailDialog : BackofficeWindow
    {
        public ProductPackagingLine? Result;
        private readonly ProductPackagingLineDetailVM _viewModel;

        public ProductPackagingLineDetailDialog(List<Guid> excludedProductIds, ProductPackagingLine? productPackagingLine = null)
        {
            InitializeComponent();

            _viewModel = new ProductPackagingLineDetailVM(excludedProductIds, productPackagingLine);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, ProductPackagingLine? result)
        {
            Result = result;
            // Setting DialogResult closes the window and requires that it was opened with
            // ShowDialog.
            DialogResult = hasResult;
        }
    }
}
