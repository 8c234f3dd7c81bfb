/*
 * Edits one production-run supply in a terminal dialog that binds to itself. The caller passes the
 * supply model and a grader. Setup loads the infeed types and the grader's zones and pre-selects
 * zones from the supply's existing tracks. The user then sets infeed type, egg origin and lay
 * date, and the supply model itself is changed as they do so. A handler hooked at the end of setup
 * resets origin and lay date whenever the infeed type changes. Save validates, copies the selected
 * zones' tracks into the model and exposes it as Result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs
{
    [ObservableObject]
    public partial class ProductionSupplyDetailDialog : TerminalDialog
    {
        #region Services

        /// <summary>
        /// Resolved from the ServiceLocator in the constructor rather than passed in by the caller.
        /// </summary>
        private readonly ILocationService _locationService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Wraps the grader. HasAccumulator, Zones, LayingHouses and PackingCenterLocation are all
        /// read through this wrapper.
        /// </summary>
        private readonly EggGraderModel _eggGrader;
        private readonly EggProductionSystem? _eggProductionSystem;

        #endregion

        #region Properties

        /// <summary>
        /// Set only by Save, to the same model instance passed to the constructor. It stays null
        /// after Cancel.
        /// </summary>
        public ProductionRunSupplyModel? Result;

        [ObservableProperty]
        private ProductionRunSupplyModel productionRunSupplyModel;

        [ObservableProperty]
        bool isBusy;

        #endregion

        #region ObservableProperties

        /// <summary>
        /// Uses the same 28-day window as the expiry check in Validate.
        /// </summary>
        [ObservableProperty]
        private DateTime minLayDate = DateTime.Today.AddDays(-28);

        [ObservableProperty]
        private DateTime maxLayDate = DateTime.Today;

        [ObservableProperty]
        List<InfeedType> infeedTypes = new List<InfeedType>();

        [ObservableProperty]
        ObservableCollection<EggGraderZoneModel> zones = new ObservableCollection<EggGraderZoneModel>();

        #endregion

        #region Constructors

        /// <summary>
        /// Fields and services are set before InitializeComponent, and DataContext is set before
        /// InitializeAsync, so bindings see the final values. InitializeAsync contains no await, so
        /// it runs to completion before the constructor returns, and it catches its own exceptions.
        /// </summary>
        public ProductionSupplyDetailDialog(ProductionRunSupplyModel productionRunSupplyModel, EggGrader eggGrader, EggProductionSystem? eggProductionSystem = null)
        {
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            _eggGrader = new EggGraderModel(eggGrader);
            _eggProductionSystem = eggProductionSystem;
            ProductionRunSupplyModel = productionRunSupplyModel;

            InitializeComponent();
            DataContext = this;
            InitializeAsync();
        }

        #endregion

        #region Initialize

        private async Task InitializeAsync()
        {
            IsBusy = true;
            try
            {
                var allTypes = InfeedType.List();
                // Without an accumulator, only the Ovoscopia infeed type is offered.
                if (_eggGrader.HasAccumulator)
                {
                    InfeedTypes = allTypes;
                }
                else
                {
                    InfeedTypes = allTypes.Where(x => x.Code == InfeedTypeCode.Ovoscopia).ToList();
                }

                // A zone starts selected when any of its tracks is already in the supply's Tracks.
                // For example, zone tracks [3,4] and supply tracks [4,7] give a selected zone. A
                // zone with null Tracks counts as having none.
                foreach (var zg in _eggGrader.Zones) { Zones.Add(new EggGraderZoneModel(zg)); }
                foreach (var zg in Zones)
                {
                    bool isSelected = false;
                    foreach (var track in zg.Tracks ?? new List<int>())
                    {
                        if (ProductionRunSupplyModel.Tracks.Contains(track))
                        {
                            isSelected = true;
                            break;
                        }
                    }
                    zg.IsSelected = isSelected;
                    zg.IsEnabled = true;
                }

                // Hooked after the zones are built, so only the user's later edits trigger the
                // reset logic.
                ProductionRunSupplyModel.PropertyChanged += ProductionRunSupplyModel_PropertyChanged;
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}", "Erro interno");
                DialogResult = false;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Changing the infeed type invalidates the chosen origin. Directo defaults the lay date to
        /// today, while other types clear it so a date must be picked from stock.
        /// </summary>
        private void ProductionRunSupplyModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ProductionRunSupplyModel.InfeedType))
            {
                ProductionRunSupplyModel.EggOrigin = null;

                if (ProductionRunSupplyModel.InfeedType?.Code == InfeedTypeCode.Directo)
                {
                    ProductionRunSupplyModel.LayDate = DateTime.Today;
                }
                else
                {
                    ProductionRunSupplyModel.LayDate = null;
                }
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Opens the stock map in view-only mode for the parent of the run's origin location. The
        /// dialog's result is not used.
        /// </summary>
        [RelayCommand]
        void ShowStockMap()
        {
            if (ProductionRunSupplyModel.ProductionRun.OriginLocation == null)
            {
                return;
            }

            var mapDialog = new ProductionStockMapDialog(new ProductionStockMapViewModel(false, ProductionRunSupplyModel.ProductionRun.OriginLocation.ParentId.Value, _eggProductionSystem, default));
            var result = mapDialog.ShowDialog();
        }

        [RelayCommand]
        async Task EggProducerSearch()
        {
            if (ProductionRunSupplyModel.InfeedType == null) return;

            if (ProductionRunSupplyModel.InfeedType.Code == InfeedTypeCode.Ovoscopia)
            {
                var ovoscopiaSearchDialog = new EggProducerSearchDialog(_eggProductionSystem?.Id, null);
                var result = ovoscopiaSearchDialog.ShowDialog();
                // Only an accepted dialog with a non-null Result replaces the origin, so
                // cancelling keeps the current one.
                if (result.HasValue && result.Value && ovoscopiaSearchDialog.Result != null)
                {
                    ProductionRunSupplyModel.EggOrigin = ovoscopiaSearchDialog.Result;
                }
            }
            else if (ProductionRunSupplyModel.InfeedType.Code == InfeedTypeCode.Directo)
            {
                // Direct-infeed producers are limited to the locations of the grader's laying
                // houses. Houses without a location id are skipped; with none, the locations of the
                // packing centre's building are used.
                var locationIds = _eggGrader.LayingHouses?
                    .Where(x => x.LocationId != null)
                    .Select(x => x.LocationId!.Value)
                    .ToList()
                    ?? [];

                // Fallback when no laying house has a location: use the packing centre's parent,
                // or the packing centre itself if it has no parent. The ids of all locations under
                // that parent are then collected.
                if (locationIds.Count == 0)
                {
                    var parentId = _eggGrader.PackingCenterLocation.ParentId;
                    if (parentId == null)
                    {
                        parentId = _eggGrader.PackingCenterLocation.Id;
                    }

                    locationIds = (await _locationService.GetAllAsync(filter: new LocationFilter { ParentId = parentId })).Select(l => l.Id!.Value).ToList();
                }

                // Direct-infeed search is restricted to the PequenaGranjaPostura producer type and
                // the collected location ids.
                var directoSearchDialog = new EggProducerSearchDialog(_eggProductionSystem?.Id, EggProducerTypeCode.PequenaGranjaPostura, locationIds);
                var result = directoSearchDialog.ShowDialog();
                if (result.HasValue && result.Value && directoSearchDialog.Result != null)
                {
                    ProductionRunSupplyModel.EggOrigin = directoSearchDialog.Result;
                }
            }
        }

        [RelayCommand]
        void EggProducerClear()
        {
            ProductionRunSupplyModel.EggOrigin = null;
        }

        /// <summary>
        /// For Directo, or when no type is chosen, the normal date picker opens because Cancel is
        /// left unset. For other types the picker is suppressed and the lay date comes from a
        /// stock-map selection filtered by the chosen origin. Nothing opens when there is no origin
        /// or no origin location.
        /// </summary>
        [RelayCommand]
        private void OpenPicker(OpenPickerContext context)
        {
            if (ProductionRunSupplyModel.InfeedType == null) return;
            if (ProductionRunSupplyModel.InfeedType.Code == InfeedTypeCode.Directo) return;

            context.Cancel = true;

            if (ProductionRunSupplyModel.EggOrigin == null)
            {
                return;
            }

            if (ProductionRunSupplyModel.ProductionRun.OriginLocation == null)
            {
                return;
            }

            var productionStockMapViewModel = new ProductionStockMapViewModel(true, ProductionRunSupplyModel.ProductionRun.OriginLocation.ParentId.Value, ProductionRunSupplyModel.EggProductionSystem, ProductionRunSupplyModel.EggOrigin);
            var selectionDialog = new ProductionStockMapDialog(productionStockMapViewModel);
            var result = selectionDialog.ShowDialog();
            // The lay date is applied whenever the map dialog returned a value and produced a
            // Result.
            if (result is null || selectionDialog.Result is null)
            {
                return;
            }

            // The lay date is assigned through the UI-thread helper.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                ProductionRunSupplyModel.LayDate = selectionDialog.Result.LayDate;
            });
        }

        /// <summary>
        /// Concatenates the tracks of all selected zones in zone order. Duplicates are kept.
        /// </summary>
        private List<int> GetSelectedTracks()
        {
            var tracks = new List<int>();
            foreach (var item in Zones)
            {
                if (item.IsSelected)
                {
                    foreach (var track in item.Tracks)
                    {
                        tracks.Add(track);
                    }
                }
            }
            return tracks;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows its message and returns false.
        /// Type and origin are checked before the lay date, and zones are checked last.
        /// </summary>
        private bool Validate()
        {
            if (ProductionRunSupplyModel.InfeedType == null)
            {
                _messageDialogService.Show("Método de Introdução inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            if (ProductionRunSupplyModel.EggOrigin == null)
            {
                _messageDialogService.Show("Proveniencia inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            if (ProductionRunSupplyModel.LayDate == null || ProductionRunSupplyModel.LayDate == DateTime.MinValue)
            {
                _messageDialogService.Show("Data de Postura inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // Example: a lay date 30 days ago plus 28 is two days ago, earlier than today, so it
            // is rejected. Exactly 28 days ago equals today and passes.
            if ((ProductionRunSupplyModel.LayDate.Value).AddDays(28) < DateTime.Today)
            {
                _messageDialogService.Show("Data de Postura inválida - Produto Expirado", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            if (!Zones.Any(zg => zg.IsSelected))
            {
                _messageDialogService.Show("Necessário selecionar pelo menos uma zona", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            var trackList = GetSelectedTracks();

            return true;
        }

        [RelayCommand]
        void Save()
        {
            if (!Validate())
            {
                return;
            }
            // The existing Tracks collection is cleared and refilled rather than replaced, so
            // holders of that collection see the new tracks.
            var trackList = GetSelectedTracks();
            ProductionRunSupplyModel.Tracks.Clear();
            foreach (var track in trackList)
            {
                ProductionRunSupplyModel.Tracks.Add(track);
            }

            // Result is assigned before DialogResult, because setting DialogResult closes the
            // window and the caller reads Result afterwards.
            Result = ProductionRunSupplyModel;
            DialogResult = true;
        }

        [RelayCommand]
        void Cancel()
        {
            // Result stays null, but edits already written to the supply model, such as origin,
            // infeed type and lay date, are not rolled back.
            DialogResult = false;
        }

        #endregion
    }
}
