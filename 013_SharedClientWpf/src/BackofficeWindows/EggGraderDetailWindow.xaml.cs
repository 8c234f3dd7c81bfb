/*
 * Backs a WPF detail window for creating or editing one egg grader, acting as its own data context
 * through observable properties and relay commands. On construction it resolves its services, then
 * loads reference lists (grader types, packing centres) before creating a blank model or loading
 * an existing grader, so the loaded model can point at the same list instances. Replacing
 * EggGraderModel moves the property-change subscription to the new model and rebuilds the
 * production-system, product and track-group lane tables derived from it. Save copies the lane
 * selections back into the model, validates locally and against stored codes, persists, and
 * reloads the saved grader.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Shared.Client.Wpf.Models;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Components;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;

namespace Shared.Client.Wpf.BackofficeWindows
{

    [ObservableObject]
    public partial class EggGraderDetailWindow : BackofficeWindow
    {
        private readonly IEggGraderService _eggGraderService;
        private readonly IEggGraderTypeService _eggGraderTypeService;
        private readonly IEggGraderProductionSystemMappingService _eggGraderProductionSystemMappingService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly ILocationService _locationService;
        private readonly ILocationTypeService _locationTypeService;
        private readonly ILogger<EggGraderDetailWindow> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Set by RefreshDataAsync from the location types whose codes match, and null before that;
        /// AddHenHouses and RefreshPackingCentresAsync return early while their type is still null.
        /// </summary>
        private LocationType _henHouseLocationType;
        private LocationType _packingCenterLocationType;

        /// <summary>
        /// True only when the selected type's Code equals this literal; a null type gives false. It
        /// is raised again when the model or its EggGraderType changes.
        /// </summary>
        public bool IsMachineNumberVisible => EggGraderModel.EggGraderType?.Code == "moba";

        private readonly EggGraderValidator _eggGraderValidator = new();

        [ObservableProperty]
        private ObservableCollection<EggGraderType> eggGraderTypes = [];
        [ObservableProperty]
        private ObservableCollection<Location> packingCenters = [];
        /// <summary>
        /// Wraps PackingCenters in the constructor and groups it by each location's Parent, so the
        /// list is shown grouped under parent locations.
        /// </summary>
        [ObservableProperty]
        private ListCollectionView packingCenterView;

        [ObservableProperty]
        private EggGraderModel eggGraderModel = new EggGraderModel();
        /// <summary>
        /// Runs whenever a different model instance is assigned, by PrepareNewEggGrader,
        /// LoadEggGraderAsync or a reload after Save.
        /// </summary>
        partial void OnEggGraderModelChanged(EggGraderModel oldValue, EggGraderModel newValue)
        {
            // Unsubscribe da model antiga
            if (oldValue != null)
            {
                // Detaching the replaced model keeps its later property changes from rebuilding
                // the lane table of the model now shown.
                oldValue.PropertyChanged -= EggGraderModel_PropertyChanged;
            }

            // Subscreve à nova model
            newValue.PropertyChanged += EggGraderModel_PropertyChanged;
            OnPropertyChanged(nameof(IsMachineNumberVisible));

            // Both table refreshes start without being awaited and may run concurrently;
            // ObserveRefreshAsync logs and shows any failure instead of leaving it unobserved.
            _ = ObserveRefreshAsync(RefreshEggGraderProductionSystemMappingsAsync());
            _ = ObserveRefreshAsync(RefreshEggGraderProductMappingsAsync());
            // The lane table is rebuilt from the model's stored selections, not from the current
            // view items, because those still describe the previous model.
            RefreshTrackGroupLaneMappings(EggGraderModel.ZoneLaneMappingsTemp);
        }

        /// <summary>
        /// Awaits a refresh that was started and discarded elsewhere, turning any exception into a
        /// log entry and an error dialog so it does not go unobserved.
        /// </summary>
        private async Task ObserveRefreshAsync(Task refreshTask)
        {
            try
            {
                await refreshTask;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar mapeamentos");
                _messageDialogService.Show("Erro ao carregar mapeamentos: " + ex.Message, "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }
        [ObservableProperty]
        private ObservableCollection<EggGraderProductionSystemMappingModel> eggGraderProductionSystemMappings = [];
        [ObservableProperty]
        private ObservableCollection<EggGraderProductMappingModel> eggGraderProductMappings = [];

        /// <summary>
        /// Getter-only, so bindings keep one instance; RefreshTrackGroupLaneMappings clears and
        /// refills it in place.
        /// </summary>
        public ObservableCollection<TrackGroupLaneMappingViewModel> TrackGroupLaneMappings { get; } = [];

        /// <summary>
        /// Changing the selection re-evaluates whether RemoveHenHouse can run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RemoveHenHouseCommand))]
        private EggGraderLayingHouseModel selectedLayingHouse;

        /// <summary>
        /// Changing the selection re-evaluates whether the edit and remove equipment commands can
        /// run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditEquipmentCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveEquipmentCommand))]
        private EggGraderEquipmentModel selectedEggGraderEquipment;

        /// <summary>
        /// A null id opens the window for a new grader; otherwise that grader is loaded after the
        /// reference data.
        /// </summary>
        public EggGraderDetailWindow(Guid? eggGraderId = null)
        {
            InitializeComponent();
            DataContext = this;

            // Services
            _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
            _eggGraderTypeService = ServiceLocator.GetRequiredService<IEggGraderTypeService>();
            _eggGraderProductionSystemMappingService = ServiceLocator.GetRequiredService<IEggGraderProductionSystemMappingService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _locationTypeService = ServiceLocator.GetRequiredService<ILocationTypeService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<EggGraderDetailWindow>>();
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // The view must be created after the collection exists and before any refresh fills
            // it, since it follows the same instance.
            PackingCenterView = new ListCollectionView(PackingCenters);
            PackingCenterView.GroupDescriptions.Add(new PropertyGroupDescription("Parent"));

            // Loading is not awaited so the constructor returns at once; InitializeAsync catches
            // and reports its own errors.
            _ = InitializeAsync(eggGraderId);
        }

        private async Task InitializeAsync(Guid? eggGraderId)
        {
            try
            {
                // Grader types and packing centres are loaded first so LoadEggGraderAsync can look
                // up the selected type and packing centre among those same instances.
                await RefreshDataAsync();

                if (!eggGraderId.HasValue)
                {
                    PrepareNewEggGrader();
                    return;
                }

                await LoadEggGraderAsync(eggGraderId.Value);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar classificadora");
                _messageDialogService.Show("Erro ao carregar classificadora: " + ex.Message, "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);

                // Any failure while loading closes the window with a false result after the error
                // is shown.
                DialogResult = false;
            }
        }

        public void PrepareNewEggGrader()
        {
            EggGraderModel = new EggGraderModel();
        }
        protected async Task LoadEggGraderAsync(Guid eggGraderId)
        {
            // Loads the grader with EggGraderUtil.EditIncludes, and a missing record becomes an
            // exception that the callers report.
            var eggGrader = await _eggGraderService.FindByIdAsync(eggGraderId, EggGraderUtil.EditIncludes);
            if (eggGrader == null)
            {
                throw new Exception("Classificadora não encontrada");
            }

            var eggGraderModel = new EggGraderModel(eggGrader);
            if (eggGraderModel.EggGraderTypeId.HasValue)
            {
                // The type and packing centre are replaced by the matching items from the loaded
                // lists, so selection controls bound to those lists find an equal reference; with
                // no match they become null.
                eggGraderModel.EggGraderType = EggGraderTypes.FirstOrDefault(a => a.Id == eggGraderModel.EggGraderTypeId);
            }
            if (eggGraderModel.PackingCenterLocationId.HasValue)
            {
                eggGraderModel.PackingCenterLocation = PackingCenters.FirstOrDefault(a => a.Id == eggGraderModel.PackingCenterLocationId);
            }

            EggGraderModel = eggGraderModel;
        }

        /// <summary>
        /// Listens to the current model only, being moved on each model replacement.
        /// </summary>
        private void EggGraderModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(EggGraderModel.EggGraderType):
                    OnPropertyChanged(nameof(IsMachineNumberVisible));
                    break;
                case nameof(EggGraderModel.NumEggGraderLanes):
                case nameof(EggGraderModel.NumTracks):
                    // Current selections are captured before the rebuild so lanes already ticked
                    // survive a change to the lane or track count, for group numbers that still
                    // exist.
                    RefreshTrackGroupLaneMappings(GetSelectedTrackGroupLaneMappings());
                    break;
            }
        }

        public async Task RefreshDataAsync()
        {
            // First throws if either location type code is missing, which InitializeAsync reports
            // as a load error.
            var locationTypes = await _locationTypeService.GetAllAsync(includes: null, includeDeleted: false);
            _henHouseLocationType = locationTypes.First(lt => lt.Code == "egg_production_site");
            _packingCenterLocationType = locationTypes.First(lt => lt.Code == "packing_centre");

            // The location types are resolved before this point because RefreshPackingCentresAsync
            // filters by the packing centre type id.
            await Task.WhenAll(
                RefreshEggGraderTypesAsync(),
                RefreshPackingCentresAsync()
            );
        }

        protected async Task RefreshEggGraderTypesAsync()
        {
            // The list is cleared and refilled on the UI thread because it is bound to the window.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var eggGraderTypes = await _eggGraderTypeService.GetAllAsync(null, false);
                EggGraderTypes.Clear();
                foreach (var egt in eggGraderTypes)
                {
                    EggGraderTypes.Add(egt);
                }
            });
        }

        protected async Task RefreshPackingCentresAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                if (_packingCenterLocationType == null)
                {
                    return;
                }
                // Only non-deleted locations of the packing centre type are loaded, with Parent
                // included for the grouping in PackingCenterView.
                var filter = new LocationFilter
                {
                    TypeId = _packingCenterLocationType.Id
                };
                var includes = new[] { "Parent" };
                var packingCentres = await _locationService.GetAllAsync(filter: filter, includes: includes, includeDeleted: false);
                PackingCenters.Clear();
                foreach (var packingCenter in packingCentres)
                {
                    PackingCenters.Add(packingCenter);
                }
            });
        }

        /// <summary>
        /// Builds a map from track group number to the numbers of its ticked lanes; groups with no
        /// ticked lane are left out. For example, group 2 with lanes 1 and 3 ticked gives {2: [1,
        /// 3]}. Group numbers are unique, so ToDictionary cannot meet a duplicate key.
        /// </summary>
        protected Dictionary<int, List<int>> GetSelectedTrackGroupLaneMappings()
        {
            return TrackGroupLaneMappings
                          .Where(m => m.Lanes.Any(l => l.IsSelected))
                          .ToDictionary(
                                  m => m.TrackGroup.TrackGroupNum, // chave: número do grupo
                                  m => m.Lanes
                                   .Where(lane => lane.IsSelected)
                                   .Select(lane => lane.Item)
                                   .ToList()
                          );
        }

        /// <summary>
        /// Pairs tracks into numbered groups, for example NumTracks 5 gives group 1 with tracks 1
        /// and 2, group 2 with tracks 3 and 4, and group 3 with track 5 alone. Zero tracks gives an
        /// empty table. Each group gets NumEggGraderLanes lanes, pre-ticked from the given map, and
        /// a group number absent from the map starts with nothing ticked.
        /// </summary>
        protected void RefreshTrackGroupLaneMappings(Dictionary<int, List<int>> selectedTrackGroupLaneMappings)
        {
            TrackGroupLaneMappings.Clear();

            int groupNum = 1;
            for (int i = 1; i <= EggGraderModel.NumTracks; i += 2)
            {
                int firstTrack = i;
                // With an odd track count the last group holds a single track.
                int? secondTrack = (i + 1 <= EggGraderModel.NumTracks) ? i + 1 : null;

                TrackGroupViewModel trackGroup;
                if (secondTrack != null)
                {
                    // Grupo com 2 tracks
                    trackGroup = new TrackGroupViewModel(groupNum, new List<int> { firstTrack, secondTrack.Value });
                }
                else
                {
                    // Grupo com 1 track só (sobra no final)
                    trackGroup = new TrackGroupViewModel(groupNum, new List<int> { firstTrack });
                }

                // Selectd egg grader lanes for this track group
                var eggGraderZoneLanes = selectedTrackGroupLaneMappings.ContainsKey(groupNum)
                 ? selectedTrackGroupLaneMappings[groupNum]
                 : [];

                //Track Group Lane mapping
                TrackGroupLaneMappings.Add(new TrackGroupLaneMappingViewModel(
                    trackGroup,
                    EggGraderModel.NumEggGraderLanes,
                    eggGraderZoneLanes));
                groupNum++;
            }
        }

        /// <summary>
        /// Builds one row per egg production system, filled with the grader's stored string id for
        /// that system or an empty string when none exists; a new grader without an Id gets all
        /// rows empty.
        /// </summary>
        protected async Task RefreshEggGraderProductionSystemMappingsAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                EggGraderProductionSystemMappings.Clear();

                var eggProductionSystems = await _eggProductionSystemService.GetAllAsync(null, false);
                List<EggGraderProductionSystemMapping> currentEggGraderProductionSystemMappings = [];
                if (EggGraderModel.Id.HasValue)
                {
                    // Stored mappings are only looked up for a grader that already has an Id.
                    currentEggGraderProductionSystemMappings = await _eggGraderProductionSystemMappingService.GetByEggGraderIdAsync(EggGraderModel.Id.Value);
                }

                foreach (var eggGraderProductionSystemMappingModel in eggProductionSystems.Select(eps => new EggGraderProductionSystemMappingModel()
                {
                    EggProductionSystemId = eps.Id!.Value,
                    EggProductionSystemName = eps.Name,
                    EggGraderStringId = currentEggGraderProductionSystemMappings.FirstOrDefault(egpsm => egpsm.EggProductionSystemId == eps.Id)?.EggGraderStringId ?? string.Empty
                }).ToList())
                {
                    EggGraderProductionSystemMappings.Add(eggGraderProductionSystemMappingModel);
                }
            });
        }

        /// <summary>
        /// Builds one row per product of the packaged egg product type, reusing the model's
        /// existing mapping for that product or else a new row with no grader product. First throws
        /// if that product type code is missing.
        /// </summary>
        protected async Task RefreshEggGraderProductMappingsAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                EggGraderProductMappings.Clear();

                var productType = (await _productTypeService.GetAllAsync(null, false)).First(pt => pt.Code == "packagedegg");
                var productFilter = new ProductFilter
                {
                    ProductTypeIds = [productType.Id!.Value],
                };
                // An unmapped product gets a row with EggGraderProduct null, and Save drops such
                // rows again.
                var productEggGraderProductMappings = (await _productService.GetAllAsync(filter: productFilter)).Select(p => EggGraderModel.EggGraderProductMappings?.FirstOrDefault(egpm => egpm.ProductId == p.Id) ?? new EggGraderProductMappingModel() { Product = p, EggGraderProduct = null }).ToList();

                foreach (var productEggGraderProductMapping in productEggGraderProductMappings)
                {
                    EggGraderProductMappings.Add(productEggGraderProductMapping);
                }

            });
        }

        /// <summary>
        /// Opens the grader product search as a modal dialog and assigns the chosen item to the
        /// row; a cancelled dialog or no result leaves the row unchanged.
        /// </summary>
        [RelayCommand]
        private void EggGraderProductSearch(EggGraderProductMappingModel eggGraderProductMappingModel)
        {
            if (eggGraderProductMappingModel == null)
            {
                return;
            }

            var eggGraderProductSearchWindow = new EggGraderProductSearchWindow();

            var dialogResult = eggGraderProductSearchWindow.ShowDialog();
            if (dialogResult != true || eggGraderProductSearchWindow.Result == null)
            {
                return;
            }


            eggGraderProductMappingModel.EggGraderProduct = eggGraderProductSearchWindow.Result;
        }

        [RelayCommand]
        private void EggGraderProductClear(EggGraderProductMappingModel eggGraderProductMappingModel)
        {
            if (eggGraderProductMappingModel == null)
            {
                return;
            }

            eggGraderProductMappingModel.EggGraderProduct = null;
        }

        /// <summary>
        /// Opens the equipment dialog with the current track count, returning null when the dialog
        /// is cancelled or yields no result, so callers treat null as no change.
        /// </summary>
        private EggGraderEquipment? ShowEggGraderEquipmentDetailDialog(EggGraderEquipment? eggGraderEquipment = null)
        {
            var eggGraderEquipmentDetailDialog = new EggGraderEquipmentDetailDialog(EggGraderModel.NumTracks, eggGraderEquipment);


            var dialogResult = eggGraderEquipmentDetailDialog.ShowDialog();
            if (dialogResult != true || eggGraderEquipmentDetailDialog.Result == null)
            {
                return null;
            }

            return eggGraderEquipmentDetailDialog.Result;
        }

        [RelayCommand]
        private void AddEquipment()
        {
            var eggGraderEquipment = ShowEggGraderEquipmentDetailDialog();
            if (eggGraderEquipment == null)
            {
                return;
            }

            // The equipment goes straight into the model's list and is persisted only when Save
            // runs.
            EggGraderModel.EggGraderEquipments.Add(new EggGraderEquipmentModel(eggGraderEquipment));
        }

        [RelayCommand(CanExecute = nameof(CanEditEquipment))]
        private void EditEquipment()
        {
            if (SelectedEggGraderEquipment == null)
            { 
                return;
            }

            // A clone is edited so cancelling the dialog leaves the listed equipment untouched.
            var eggGraderEquipment = SelectedEggGraderEquipment.GetEntity().GetClone();
            var eggGraderEquipmentToEdit = ShowEggGraderEquipmentDetailDialog(eggGraderEquipment);

            if (eggGraderEquipmentToEdit == null)
            {
                return;
            }

            // The edited equipment replaces the selected item at the same position; if that item
            // is no longer in the list, nothing changes.
            var index = EggGraderModel.EggGraderEquipments.IndexOf(SelectedEggGraderEquipment);

            if (index != -1)
            {
                EggGraderModel.EggGraderEquipments[index] = new EggGraderEquipmentModel(eggGraderEquipmentToEdit);
            }
        }
        private bool CanEditEquipment() => SelectedEggGraderEquipment != null;

        [RelayCommand]
        protected void EquipmentGridDoubleClick()
        {
            // Double-click reuses EditEquipment directly, so its own null check on the selection
            // applies.
            EditEquipment();
        }

        [RelayCommand(CanExecute = nameof(CanRemoveEquipment))]
        private void RemoveEquipment()
        {
            if (SelectedEggGraderEquipment == null)
            {
                return;
            }

            EggGraderModel.EggGraderEquipments.Remove(SelectedEggGraderEquipment);
        }
        private bool CanRemoveEquipment() => SelectedEggGraderEquipment != null;

        /// <summary>
        /// Opens a multi-select search for hen house locations that excludes those already linked,
        /// then appends a laying house for each picked location.
        /// </summary>
        [RelayCommand]
        private void AddHenHouses()
        {
            if (_henHouseLocationType == null)
            {
                return;
            }

            var existingIds = EggGraderModel.LayingHouses
                 .Select(lh => lh.LocationId.Value)
                 .ToList();

            var locationSearchWindow = new LocationMultiSelectWindow(
                new LocationFilter
                {
                    TypeId = _henHouseLocationType.Id,
                    ExcludedIds = existingIds
                }
            );

            var dialogResult = locationSearchWindow.ShowDialog();
            // A cancelled dialog, a null result or an empty selection adds nothing.
            if (!(dialogResult ?? false) || locationSearchWindow.Result == null || locationSearchWindow.Result.Count == 0)
            {
                return;
            }

            foreach (var location in locationSearchWindow.Result)
            {
                // só adiciona se já não existir o Id
                if (!EggGraderModel.LayingHouses.Any(lh => lh.LocationId == location.Id))
                {
                    // Skipped for any location already linked, so the same location is never added
                    // twice even if the search returns it.
                    var layingHouse = new EggGraderLayingHouse
                    {
                        LocationId = location.Id,
                        Location = location
                    };
                    EggGraderModel.LayingHouses.Add(new EggGraderLayingHouseModel(layingHouse));

                }
            }
        }

        [RelayCommand(CanExecute = nameof(CanRemoveHenHouse))]
        private void RemoveHenHouse()
        {
            if (SelectedLayingHouse == null)
            {
                return;
            }

            EggGraderModel.LayingHouses.Remove(SelectedLayingHouse);
        }
        private bool CanRemoveHenHouse() => SelectedLayingHouse != null;

        /// <summary>
        /// Runs the rule-based validator on the built entity and shows its reason when it fails.
        /// </summary>
        private bool Validate(EggGrader eggGrader)
        {
            ValidationResult validationResult = _eggGraderValidator.Validate(eggGrader);
            if (!validationResult.IsValid)
            {
                _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects a code already used by a different grader; finding the same grader by its own
        /// code still passes, so saving an edit without changing the code works.
        /// </summary>
        protected async Task<bool> ValidateDatabase(EggGrader eggGrader)
        {
            var existingEggGrader = await _eggGraderService.FindByCodeAsync(eggGrader.Code);
            if (existingEggGrader != null && existingEggGrader.Id != eggGrader.Id)
            {
                _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            return true;
        }

        [RelayCommand]
        private async Task Save()
        {
            // Lane selections live only in the view items, so they are copied into the model
            // before the entity is built from it.
            EggGraderModel.ZoneLaneMappingsTemp = GetSelectedTrackGroupLaneMappings();

            EggGrader eggGrader = EggGraderModel.GetEntity();

            if (!Validate(eggGrader))
            {
                return;
            }
            if (!await ValidateDatabase(eggGrader))
            {
                return;
            }

            // Only product rows with a chosen grader product become saved mappings.
            eggGrader.EggGraderProductMappings = [.. (from egpm in EggGraderProductMappings where egpm.EggGraderProduct != null select egpm.GetEntity()!)];

            // The message is chosen before saving because a new grader has no Id until then.
            string message = eggGrader.Id == null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                var outcome = await _eggGraderService.SaveAsync(eggGrader);
                // SaveAsync's result is used as the id to reload, which replaces the model and
                // reruns the refreshes for the saved data.
                await LoadEggGraderAsync(outcome);

                _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                StringBuilder errorMessageBuilder = new StringBuilder();
                // Every message in the inner exception chain is gathered, one per line, so the
                // full cause appears in the dialog.
                while (ex != null)
                {
                    errorMessageBuilder.AppendLine(ex.Message);
                    ex = ex.InnerException!;
                }

                _messageDialogService.ShowError("Erro: " + errorMessageBuilder, "Erro");
            }
        }

        [RelayCommand]
        private void Cancel()
        {
            // Closes the window with a false result, without saving.
            DialogResult = false;
        }

        [RelayCommand]
        private void BrowseExport()
        {
            var browseResult = Browse(EggGraderModel.ExportPath);
            if (browseResult == null)
            {
                return;
            }
            EggGraderModel.ExportPath = browseResult;
        }

        [RelayCommand]
        private void BrowseImport()
        {
            var browseResult = Browse(EggGraderModel.ImportPath);
            if (browseResult == null)
            {
                return;
            }
            EggGraderModel.ImportPath = browseResult;
        }

        /// <summary>
        /// Opens a folder picker that starts in the given path if it exists, otherwise in the
        /// MyComputer special folder path, and returns the chosen folder or null when the dialog is
        /// cancelled.
        /// </summary>
        private string? Browse(string? path)
        {
            var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
            {
                folderPath = path;
            }

            var dlg = new OpenFolderDialog
            {
                Title = "Selecione a pasta",
                InitialDirectory = folderPath
            };

            return dlg.ShowDialog() == true ? dlg.FolderName : null;
        }
    }

}
