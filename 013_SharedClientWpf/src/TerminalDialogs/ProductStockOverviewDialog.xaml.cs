/*
 * Shows the stock overview view model in a terminal dialog and ends the dialog when the view model
 * raises RequestClose, keeping the chosen stock level in Result.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs
{
    public partial class ProductStockOverviewDialog : TerminalDialog
    {
        public AggregatedStockLevel? Result { get; set; }

        public ProductStockOverviewDialog(ProductStockOverviewViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, AggregatedStockLevel? result)
        {
            // Result is stored before DialogResult, so it is already set when the outcome is
            // reported.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
