/*
 * Hosts the given view model as its DataContext, starts the view model's asynchronous
 * initialization once the window has loaded, and closes itself when the view model raises
 * RequestClose.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs
{
    public partial class ProductionPlanMapDetailDialog : TerminalDialog
    {
        private readonly ProductionPlanMapDetailViewModel _viewModel;

        public ProductionPlanMapDetailDialog(ProductionPlanMapDetailViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;
            DataContext = _viewModel;

            viewModel.RequestClose += ViewModel_RequestClose;
            Loaded += ProductionPlanMapDetailDialog_Loaded;
        }

        private async void ProductionPlanMapDetailDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs from Loaded rather than from the constructor, so the constructor returns
            // without waiting for initialization to finish.
            await _viewModel.EnsureInitializedAsync();
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }
    }
}
