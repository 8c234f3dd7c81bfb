/*
 * Lets the user edit one production run product in a terminal dialog. The constructor builds a
 * view model from the grader, supply channels, active lanes, excluded product ids and the product
 * model, and makes it the DataContext. The view model is initialized asynchronously on Loaded. Its
 * close request is copied into Result, Start and DialogResult for the caller to read.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Wpf.Components;
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using Wpf.BusyIndicator.ProgressIndicators;

namespace Shared.Client.Wpf.TerminalDialogs
{
    [ObservableObject]
    public partial class ProductionProductDetailDialog : TerminalDialog
    {
        public ProductionRunProductModel? Result { get; set; }
        public bool Start { get; set; }

        private ProductionProductDetailViewModel _viewModel { get; }

        public ProductionProductDetailDialog(
            EggGrader eggGrader,
            IReadOnlyList<SupplyChannel> supplyChannels,
            List<int> activeLanes,
            List<Guid> excludedProductIds,
            ProductionRunProductModel productionRunProductModel)
        {
            InitializeComponent();

            // Design mode returns before the view model is created, so _viewModel stays null and
            // no handlers are attached; the designer never raises Loaded through this code.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                return;

            _viewModel = new ProductionProductDetailViewModel(
                eggGrader,
                supplyChannels,
                activeLanes,
                excludedProductIds,
                productionRunProductModel);

            _viewModel.RequestClose += ViewModel_RequestClose;

            DataContext = _viewModel;

            Loaded += ProductionProductDetailDialog_Loaded;
        }

        private async void ProductionProductDetailDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Initialization waits until the dialog has loaded rather than running in the
            // constructor, so the constructor stays synchronous.
            await _viewModel.EnsureInitializedAsync();
        }

        private void ViewModel_RequestClose(bool dialogResult, ProductionRunProductModel? result, bool start)
        {
            Result = result;
            Start = start;
            // Result and Start are assigned before DialogResult so they are already set when the
            // caller sees the dialog result.
            DialogResult = dialogResult;
        }
    }
}
