using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    /// <summary>
    /// Edits one bill of materials of a product; Result is the edited BOM, null when cancelled.
    /// </summary>
    public partial class BOMDetailDialog : BackofficeWindow
    {
        public BOM? Result;

        public BOMDetailDialog(BOM? bom = null)
        {
            InitializeComponent();
            var viewModel = new BOMDetailVM(bom!) { Window = this };
            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, BOM? result)
        {
            Result = result;
            DialogResult = hasResult;
        }
    }
}
