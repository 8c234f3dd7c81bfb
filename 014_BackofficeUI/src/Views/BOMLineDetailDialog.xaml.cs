using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    /// <summary>
    /// Edits one line of a bill of materials; products already on the BOM cannot be chosen again.
    /// Result is the edited line, null when cancelled.
    /// </summary>
    public partial class BOMLineDetailDialog : BackofficeWindow
    {
        public BOMLine? Result;

        public BOMLineDetailDialog(List<Guid> excludedProductIds, BOMLine? bomLine = null)
        {
            InitializeComponent();
            var viewModel = new BOMLineDetailVM(excludedProductIds, bomLine) { Window = this };
            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, BOMLine? result)
        {
            Result = result;
            DialogResult = hasResult;
        }
    }
}
