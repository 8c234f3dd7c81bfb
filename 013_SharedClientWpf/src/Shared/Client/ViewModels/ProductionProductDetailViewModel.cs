/*
 * Edits one product entry of a production run: product, BOM, packaging, best-before date and the
 * grader lanes it runs on. The constructor builds one SelectableLane per grader lane and snapshots
 * the original packaging and lane selection. It then assigns the model, which moves the model's
 * change subscription onto it. Choosing a product resets BOM, packaging, best-before date and
 * which lanes are enabled. Outside the draft state, packaging and lane edits lock each other out.
 * Save and Cancel end through RequestClose. LoadDataAsync must finish before ProductSearch runs,
 * because the search reads the product type it loads.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Shared.Client.ViewModels
{
    public partial class ProductionProductDetailViewModel : ViewModelBase
    {
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly IProductionStateService _productionStateService;
        /// <summary>
        /// Filled by LoadDataAsync.
        /// </summary>
        private List<ProductionState> _productionStates;
        /// <summary>
        /// Set by LoadDataAsync; ProductSearch dereferences it with the null-forgiving operator, so
        /// a search before loading completes throws.
        /// </summary>
        private ProductType? _packagedEggProductType;

        /// <summary>
        /// Arguments are (saved, model, isStart): Cancel and a failed initialization pass (false,
        /// null, false), and _Save passes true with the model only after validation succeeds.
        /// </summary>
        public event Action<bool, ProductionRunProductModel, bool>? RequestClose;

        /// <summary>
        /// Generated property; assigning it raises the change for Gtin and re-queries SaveCommand.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(Gtin))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private ProductionRunProductModel productionRunProductModel;

        /// <summary>
        /// Moves the PropertyChanged subscription from the old model to the new one, so only the
        /// current model's edits reach this view model. The derived state flags are raised because
        /// they all read the model.
        /// </summary>
        partial void OnProductionRunProductModelChanged(ProductionRunProductModel? oldValue, ProductionRunProductModel newValue)
        {
            if (oldValue is not null)
                oldValue.PropertyChanged -= ProductionRunProductModel_PropertyChanged;

            newValue.PropertyChanged += ProductionRunProductModel_PropertyChanged;

            // Update SaveCommand.CanExecute(null), basically throwing away the provided
            // parameter (null) and doing whatever it takes to actually check if it would allow execution
            SaveCommand.NotifyCanExecuteChanged();
            OnPropertyChanged(nameof(IsNew));
            OnPropertyChanged(nameof(IsRunning));
            OnPropertyChanged(nameof(CanEditPackaging));
            OnPropertyChanged(nameof(CanEditLanes));
        }

        /// <summary>
        /// Packaging Id at construction time; PackagingChanged compares the current packaging
        /// against it.
        /// </summary>
        [ObservableProperty]
        private Guid? originalPackagingId;

        /// <summary>
        /// Lane numbers selected at construction time; LanesChanged compares against it.
        /// </summary>
        [ObservableProperty]
        private HashSet<int> originalLanes = [];

        /// <summary>
        /// One row per grader lane. IsEnabled says whether the lane belongs to the matching supply
        /// channel, and IsActive starts from the active lanes list.
        /// </summary>
        public class SelectableLane : ObservableObject
        {
            public required int LaneNum { get; set; }

            private bool isSelected;
            public required bool IsSelected
            {
                get => isSelected;
                set => SetProperty(ref isSelected, value);
            }

            private bool isActive;
            public required bool IsActive
            {
                get => isActive;
                set => SetProperty(ref isActive, value);
            }

            private bool isEnabled;
            public required bool IsEnabled
            {
                get => isEnabled;
                set => SetProperty(ref isEnabled, value);
            }
        }

        [ObservableProperty]
        private ObservableCollection<SelectableLane> lanes = [];

        /// <summary>
        /// State codes are compared as strings; a null state makes both IsNew and IsRunning false.
        /// </summary>
        public bool IsNew => ProductionRunProductModel.ProductionState?.Code == "draft";

        public bool IsRunning => ProductionRunProductModel.ProductionState?.Code == "inProgress";

        public Guid? SelectedPackagingId => ProductionRunProductModel?.ProductPackaging?.Id;

        public bool PackagingChanged => OriginalPackagingId != SelectedPackagingId;

        /// <summary>
        /// Rebuilt as a new set on every read, so callers can't modify the lane rows through it.
        /// </summary>
        public HashSet<int> SelectedLanes => Lanes
            .Where(l => l.IsSelected)
            .Select(l => l.LaneNum)
            .ToHashSet();

        /// <summary>
        /// Set comparison ignores order, so {1,2} against {2,1} counts as unchanged.
        /// </summary>
        public bool LanesChanged => !OriginalLanes.SetEquals(SelectedLanes);

        /// <summary>
        /// Outside draft, lanes and packaging can't both change: a running entry moved from lanes
        /// {1,2} to {1,3} locks packaging, and a changed packaging locks lanes through
        /// CanEditLanes.
        /// </summary>
        public bool CanEditPackaging => IsNew || !LanesChanged;

        public bool CanEditLanes => IsNew || !PackagingChanged;

        /// <summary>
        /// Empty when either product or packaging is missing.
        /// </summary>
        public string Gtin
        {
            get
            {
                if (ProductionRunProductModel.Product == null)
                    return string.Empty;

                if (ProductionRunProductModel.ProductPackaging == null)
                    return string.Empty;

                return ProductionRunProductModel.ProductPackaging.GTIN;
            }
        }

        private readonly EggGraderModel _eggGrader;
        private readonly IReadOnlyList<SupplyChannel> _supplyChannels;
        private readonly List<int> _activeLanes;
        private readonly List<Guid> _excludedProductIds;

        public ProductionProductDetailViewModel(EggGrader eggGrader, IReadOnlyList<SupplyChannel> supplyChannels, List<int> activeLanes, List<Guid> excludedProductIds, ProductionRunProductModel productionRunProductModel)
        {
            _eggGrader = new EggGraderModel(eggGrader);
            _supplyChannels = supplyChannels;
            _activeLanes = activeLanes;
            _excludedProductIds = excludedProductIds;

            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _productionStateService = ServiceLocator.GetRequiredService<IProductionStateService>();

            // A new entry (no Id) with exactly one supply channel gets a best-before date 28 days
            // after that channel's lay date.
            if (!productionRunProductModel.Id.HasValue && supplyChannels.Count == 1)
            {
                var sc = supplyChannels.First();
                productionRunProductModel.BestBeforeDate = sc.LayDate.AddDays(28);
            }

            // Subscribed before the lanes are added so that each Add hooks that lane's
            // PropertyChanged.
            Lanes.CollectionChanged += Lanes_CollectionChanged;

            // Lanes are numbered from 1 to NumLanes inclusive, e.g. NumLanes 4 gives lanes 1 to 4.
            for (var laneNum = 1; laneNum <= _eggGrader.NumLanes; laneNum++)
            {
                var enabled = false;

                // With one channel, its lanes are enabled. With several, the channel whose egg
                // production system matches the product's is used. No product, no match or no
                // channels leaves the lane disabled.
                if (supplyChannels.Count == 1)
                {
                    enabled = supplyChannels.First().Lanes.Contains(laneNum);
                }

                if (supplyChannels.Count > 1 && productionRunProductModel.Product != null)
                {
                    var scForProduct = supplyChannels.FirstOrDefault(sc => sc.EggProductionSystem.Id == productionRunProductModel.Product.EggProductionSystemId);

                    if(scForProduct != null)
                    {
                        enabled = scForProduct.Lanes.Contains(laneNum);
                    }
                }

                Lanes.Add(new()
                {
                    LaneNum = laneNum,
                    IsSelected = productionRunProductModel.Lanes.Contains(laneNum),
                    IsActive = _activeLanes.Contains(laneNum),
                    IsEnabled = enabled,
                });
            }

            // The snapshot is taken before any edit, so PackagingChanged and LanesChanged start
            // false.
            OriginalPackagingId = productionRunProductModel.ProductPackaging?.Id;
            OriginalLanes = SelectedLanes;

            // Rebinds BOM and packaging to the entries with the same Id in the product's own
            // lists; a missing product or no Id match yields null. IsChanged is then reset so
            // these reassignments don't count as edits that enable Save.
            productionRunProductModel.BOM = productionRunProductModel.BOM == null ? null : productionRunProductModel.Product?.BOMs?.FirstOrDefault(x => x.Id == productionRunProductModel.BOM.Id);
            productionRunProductModel.ProductPackaging = productionRunProductModel.ProductPackaging == null ? null : productionRunProductModel.Product?.ProductPackagings?.FirstOrDefault(x => x.Id == productionRunProductModel.ProductPackaging.Id);
            productionRunProductModel.IsChanged = false;
            // Assigned last: the setter is what attaches the model handler, so the assignments
            // above don't reach ProductionRunProductModel_PropertyChanged.
            ProductionRunProductModel = productionRunProductModel;
        }

        /// <summary>
        /// Reapplies the constructor's enabled rule after a product change, and clears IsActive on
        /// lanes that become disabled; IsSelected is left as it was.
        /// </summary>
        private void RefreshEnabledLanes()
        {
            foreach (var lane in Lanes)
            {
                var enabled = false;

                if (_supplyChannels.Count == 1)
                {
                    enabled = _supplyChannels.First().Lanes.Contains(lane.LaneNum);
                }

                if (_supplyChannels.Count > 1 && ProductionRunProductModel.Product != null)
                {
                    var scForProduct = _supplyChannels.FirstOrDefault(sc => sc.EggProductionSystem.Id == ProductionRunProductModel.Product.EggProductionSystemId);

                    if (scForProduct != null)
                    {
                        enabled = scForProduct.Lanes.Contains(lane.LaneNum);
                    }
                }

                lane.IsEnabled = enabled;

                if (!enabled)
                {
                    lane.IsActive = false;
                }
            }
        }

        /// <summary>
        /// A load failure shows the error and closes the dialog unsaved.
        /// </summary>
        protected override async Task InitializeAsync()
        {
            try
            {
                await LoadDataAsync();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "");
                RequestClose?.Invoke(false, null, false);
            }
        }

        /// <summary>
        /// Raises the lane-derived properties and keeps each added or removed lane's
        /// PropertyChanged subscription in step with the collection.
        /// </summary>
        private void Lanes_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(SelectedLanes));
            OnPropertyChanged(nameof(LanesChanged));
            OnPropertyChanged(nameof(CanEditPackaging));
            SaveCommand.NotifyCanExecuteChanged();

            if (e.NewItems != null)
            {
                foreach (SelectableLane item in e.NewItems)
                    item.PropertyChanged += SelectableLane_PropertyChanged;
            }

            if (e.OldItems != null)
            {
                foreach (SelectableLane item in e.OldItems)
                    item.PropertyChanged -= SelectableLane_PropertyChanged;
            }
        }

        /// <summary>
        /// Any lane property change re-queries Save; only IsSelected affects the lane-derived
        /// flags.
        /// </summary>
        private void SelectableLane_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SaveCommand.NotifyCanExecuteChanged();

            if (e.PropertyName == nameof(SelectableLane.IsSelected))
            {
                OnPropertyChanged(nameof(SelectedLanes));
                OnPropertyChanged(nameof(LanesChanged));
                OnPropertyChanged(nameof(CanEditPackaging));
            }
        }

        private void ProductionRunProductModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ProductionRunProductModel.IsChanged))
            {
                // Update SaveCommand.CanExecute(null), basically throwing away the provided
                // parameter (null) and doing whatever it takes to actually check if it would allow execution
                SaveCommand.NotifyCanExecuteChanged();
            }

            // A new product takes its first BOM and first packaging, or null when the product or
            // its lists are missing.
            if (e.PropertyName == nameof(ProductionRunProductModel.Product))
            {
                var bom = ProductionRunProductModel.Product?.BOMs?.FirstOrDefault();
                ProductionRunProductModel.BOM = bom;

                var packaging = ProductionRunProductModel.Product?.ProductPackagings?.FirstOrDefault();
                ProductionRunProductModel.ProductPackaging = packaging;

                // One channel always sets the date from its lay date, even when the product is
                // cleared. With several channels, the date comes from the channel matching the
                // product's egg production system, else it is cleared.
                if (_supplyChannels.Count == 1)
                {
                    var supplyChannel = _supplyChannels.First();
                    ProductionRunProductModel.BestBeforeDate = supplyChannel.LayDate.AddDays(28);
                }
                else if (ProductionRunProductModel.Product == null)
                {
                    ProductionRunProductModel.BestBeforeDate = null;
                }
                else
                {
                    var supplyChannel = _supplyChannels
                        .Where(x => x.EggProductionSystem.Id == ProductionRunProductModel.Product.EggProductionSystemId)
                        .FirstOrDefault();

                    if (supplyChannel != null)
                    {
                        ProductionRunProductModel.BestBeforeDate = supplyChannel.LayDate.AddDays(28);
                    }
                    else
                    {
                        ProductionRunProductModel.BestBeforeDate = null;
                    }
                }

                // Enabled lanes depend on the product's egg production system when there are
                // several channels, so they are refreshed here.
                RefreshEnabledLanes();
                OnPropertyChanged(nameof(Gtin));
            }

            // Packaging changes affect the GTIN and the lane lock.
            if (e.PropertyName == nameof(ProductionRunProductModel.ProductPackaging))
            {
                OnPropertyChanged(nameof(Gtin));
                OnPropertyChanged(nameof(PackagingChanged));
                OnPropertyChanged(nameof(CanEditLanes));
            }
        }

        /// <summary>
        /// First throws when no product type has code "packagedegg"; InitializeAsync catches that
        /// and closes.
        /// </summary>
        private async Task LoadDataAsync()
        {
            var productTypes = await _productTypeService.GetAllAsync();
            _packagedEggProductType = productTypes.First(pt => pt.Code == "packagedegg");

            _productionStates = await _productionStateService.GetAllAsync();
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null, false);
        }

        /// <summary>
        /// Clearing the product goes through the Product handler, so BOM, packaging, date and lanes
        /// reset too.
        /// </summary>
        [RelayCommand]
        protected void ProductClear()
        {
            ProductionRunProductModel.Product = null;
        }

        [RelayCommand]
        protected async Task ProductSearch()
        {
            // The search is limited to packaged-egg products that have a BOM and packaging,
            // excluding the given Ids. The egg production systems come from every supply channel,
            // and an empty list becomes null so that filter is not applied.
            var productFilter = new ProductFilter
            {
                ProductTypeIds = [_packagedEggProductType!.Id!.Value],
                EggProductionSystemIds = _supplyChannels
                    .Select(x => x.ProductionRunSupply.EggProductionSystem.Id!.Value)
                    .ToList() is var eggProductionSystemIds && eggProductionSystemIds.Count > 0 ? eggProductionSystemIds : null,
                HasBOM = true,
                HasProductPackaging = true,
                ExcludedIds = _excludedProductIds,
            };

            var dialog = new ProductSearchDialog(productFilter, false);
            // A cancelled dialog or an empty result leaves the current product untouched.
            if (dialog.ShowDialog() is false || dialog.Result is null)
                return;

            // Reloads the chosen product with the production-run includes, then assigns it so the
            // Product handler fills BOM, packaging and date from it.
            var selected = await _productService.FindByIdAsync(dialog.Result.Id!.Value, includes: ProductUtil.ProductionRunIncludes);
            ProductionRunProductModel.Product = selected;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows one message. The lane
        /// check applies only when starting.
        /// </summary>
        private bool Validate(bool isStart)
        {
            if (ProductionRunProductModel.Product == null)
            {
                _messageDialogService.Show("Produto vazio ou inválido", "Erro validação");
                return false;
            }

            if (ProductionRunProductModel.BOM == null)
            {
                _messageDialogService.Show("Ficha Técnica vazia ou inválida", "Erro validação");
                return false;
            }

            if (ProductionRunProductModel.ProductPackaging == null)
            {
                _messageDialogService.Show("Embalagem vazia ou inválida", "Erro validação");
                return false;
            }

            if (ProductionRunProductModel.ProductPackaging.UOMId == null)
            {
                _messageDialogService.Show("Caixa sem unidade definida", "Erro validação");
                return false;
            }

            if (isStart && Lanes.All(l => !l.IsSelected))
            {
                _messageDialogService.Show("Nenhuma linha selecionada", "Erro validação");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Selected lanes are copied into the model before validation, so the model's Lanes
        /// reflects the selection even when validation then fails.
        /// </summary>
        private void _Save(bool isStart = false)
        {
            var lanes = Lanes
                .Where(l => l.IsSelected)
                .Select(l => l.LaneNum)
                .ToList();

            ProductionRunProductModel.Lanes.Clear();

            foreach (var lane in lanes)
                ProductionRunProductModel.Lanes.Add(lane);

            // Ensure entity is up to date
            ProductionRunProductModel.GetEntity();

            // The close event is raised only on success; on failure the dialog stays open after
            // the message.
            if (!Validate(isStart))
                return;

            RequestClose?.Invoke(true, ProductionRunProductModel, isStart);
        }

        /// <summary>
        /// Save calls _Save with isStart false, so the lane check in Validate doesn't apply.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        private void Save()
        {
            _Save();
        }

        /// <summary>
        /// Enabled when the model reports edits or the lane selection differs from the original.
        /// </summary>
        private bool CanSave()
        {
            if (!ProductionRunProductModel.IsChanged && !LanesChanged)
                return false;

            return true;
        }
    }
}
