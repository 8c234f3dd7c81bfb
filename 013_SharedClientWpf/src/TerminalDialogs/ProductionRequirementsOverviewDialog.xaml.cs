/*
 * Shows a production requirements overview in a terminal dialog around a view model supplied by
 * the caller. The view model is initialized when the dialog loads and disposed asynchronously when
 * it closes. Its close request sets Result to the chosen Document and DialogResult to the
 * hasResult flag.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs
{
    public partial class ProductionRequirementsOverviewDialog : TerminalDialog
    {
        private ProductionRequirementsOverviewViewModel _viewModel;

        public Document? Result { get; set; }

        public ProductionRequirementsOverviewDialog(ProductionRequirementsOverviewViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;

            DataContext = _viewModel;

            _viewModel.RequestClose += ViewModel_RequestClose;

            Loaded += ProductionPlanMapDialog_Loaded;
            // Disposal is tied to Closed, so the passed view model should not be reused after the
            // dialog closes.
            Closed += async (_, _) => await _viewModel.DisposeAsync();
        }

        private async void ProductionPlanMapDialog_Loaded(object sender, RoutedEventArgs e)
        {
            await _viewModel.EnsureInitializedAsync();
        }

        private void ViewModel_RequestClose(bool hasResult, Document? result)
        {
            Result = result;
            DialogResult = hasResult;
        }
    }
}
