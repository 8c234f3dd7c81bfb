/*
 * Dialog for a unit of measure, optionally prefilled with an existing UOM; the fast flag goes
 * unchanged to the view model, and the dialog returns a UOM id rather than the UOM itself.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class ProductUomDetailWindow : BackofficeWindow
    {
        public Guid? Result;
        private readonly ProductUomDetailVM _viewModel;

        public ProductUomDetailWindow(UOM? uom = null, bool fast = false)
        {
            InitializeComponent();

            _viewModel = new ProductUomDetailVM(uom, fast);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        void _viewModel_RequestClose(bool ok, Guid? uom)
        {
            Result = uom;
            DialogResult = ok;
        }
    }
}
