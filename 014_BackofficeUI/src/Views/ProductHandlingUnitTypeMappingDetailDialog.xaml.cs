/*
 * Dialog for a product handling unit type mapping: it passes an optional existing mapping to the
 * view model, then copies the RequestClose outcome into Result and DialogResult.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class ProductHandlingUnitTypeMappingDetailDialog : BackofficeWindow
    {
        public ProductHandlingUnitTypeMapping? Result;
        private readonly ProductHandlingUnitTypeMappingDetailVM _viewModel;

        public ProductHandlingUnitTypeMappingDetailDialog(ProductHandlingUnitTypeMapping? productHandlingUnitTypeMapping = null)
        {
            InitializeComponent();

            _viewModel = new ProductHandlingUnitTypeMappingDetailVM(productHandlingUnitTypeMapping);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, ProductHandlingUnitTypeMapping result)
        {
            // Result is set before DialogResult, whose assignment closes the dialog, so the
            // mapping is in place when ShowDialog returns.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
