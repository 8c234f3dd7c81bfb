/*
 * Dialog for a pack spec product, built from the product's UOM list and an optional existing
 * entry; RequestClose supplies the outcome flag and the product.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class PackSpecProductDetailDialog : BackofficeWindow
    {
        public PackSpecProduct? Result;
        private readonly PackSpecProductDetailVM _viewModel;

        public PackSpecProductDetailDialog(List<UOM> productUoms, PackSpecProduct? packSpecProduct = null)
        {
            InitializeComponent();

            _viewModel = new PackSpecProductDetailVM(productUoms, packSpecProduct);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, PackSpecProduct? result)
        {
            Result = result;
            // Setting DialogResult closes the dialog, so this only works when the window was
            // opened with ShowDialog.
            DialogResult = hasResult;
        }
    }
}
