/*
 * Backs a dialog for picking several products, optionally narrowed to one product type, and
 * reports the chosen ids through RequestClose. The constructor loads product types and then
 * products in the background, and reloads either list whenever the event store reports a change to
 * that entity. The product type filter is set on the default collection view of Items. The
 * visible-item counts and the tri-state select-all flag are recomputed from that view whenever a
 * type is chosen, an item is ticked or the collection changes. Each of these changes raises
 * HasAnySelectedItems, which in turn re-queries whether Confirm and ClearSelection can run.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Backoffice.UI.Common;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
#pragma warning disable CS0169, CS0649, CA2263 // Property(ies) not generated correctly

namespace Backoffice.UI.ViewModels
{
    public partial class ProductMultiSelectVM : ObservableObject, IDisposable
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly ILogger<ProductMultiSelectVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IDisposable _productTypeChangedRegistration;
        private readonly IDisposable _productChangedRegistration;

        public Window Window { get; set; }
        /// <summary>
        /// Receives true and the selected product ids on confirm, or false and null on cancel or
        /// when loading fails.
        /// </summary>
        public Action<bool, List<Guid>?>? RequestClose;

        /// <summary>
        /// Returns the default view WPF keeps for Items, so the filter set on it here is the one
        /// seen by controls bound to Items through that default view.
        /// </summary>
        private ICollectionView ItemsView => CollectionViewSource.GetDefaultView(Items);
        public bool HasAnySelectedItems => Items.Any(i => i.IsSelected);

        // Counters (mostram exatamente o que está marcado, vísível ou não)
        public int SelectedTotalCount => Items.Count(i => i.IsSelected);
        public int SelectedFilteredCount => FilteredItems().Count(i => i.IsSelected);
        /// <summary>
        /// Counts selected items that the type filter currently hides; for example, 7 selected in
        /// total with 4 of them visible gives 3.
        /// </summary>
        public int SelectedHiddenCount => SelectedTotalCount - SelectedFilteredCount;

        /// <summary>
        /// Tri-state flag: true when every visible item is selected, false when none are or nothing
        /// is visible, and null when only some are.
        /// </summary>
        private bool? _selectAllFiltered;
        public bool? SelectAllFiltered
        {
            get => _selectAllFiltered;
            set
            {
                // Evitar recursão
                if (_selectAllFiltered == value) return;
                _selectAllFiltered = value;
                OnPropertyChanged(nameof(SelectAllFiltered));

                // Only true or false are pushed onto the visible items; assigning null just stores
                // the partial state.
                if (value.HasValue)
                {
                    bool select = value.Value;
                    foreach (var it in FilteredItems())
                    {
                        it.IsSelected = select;
                    }
                    // Recomputes the flag from the items afterwards, so a value that cannot hold
                    // is corrected; with no visible items, setting true is turned back to false.
                    UpdateSelectAllFilteredState();
                    RaiseSelectionCountsChanged();
                }
            }
        }

        [ObservableProperty]
        private Option<ProductType> selectedProductTypeOption;

        /// <summary>
        /// The filter reads the selected type each time it runs, so the view must be refreshed
        /// before the visible counts and select-all state are recomputed.
        /// </summary>
        partial void OnSelectedProductTypeOptionChanged(Option<ProductType> oldValue, Option<ProductType> newValue)
        {
            ItemsView.Refresh();
            UpdateSelectAllFilteredState();
            RaiseSelectionCountsChanged();
        }

        public ObservableCollection<Option<ProductType>> ProductTypeOptions { get; } = [];
        public ObservableCollection<SelectableItem<Product>> Items { get; } = [];

        /// <summary>
        /// Products whose ids are in selectedProductIds start ticked. Loading is not awaited, so
        /// Items and ProductTypeOptions fill after the constructor returns.
        /// </summary>
        public ProductMultiSelectVM(List<Guid>? selectedProductIds = null)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _logger = ServiceLocator.GetRequiredService<ILogger<ProductMultiSelectVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            _productTypeChangedRegistration = _entityEventStore.RegisterHandler<EntityChangedEvent<ProductType, Guid>>(
                evt => { _ = RefreshProductTypesAsync(); }
            );

            _productChangedRegistration = _entityEventStore.RegisterHandler<EntityChangedEvent<Product, Guid>>(
                evt => { _ = RefreshItemsAsync(); }
            );

            // Both handlers are hooked before loading starts, so the items added by the first load
            // already get their IsSelected listener.
            this.PropertyChanged += ProductMultiSelectVM_PropertyChanged;
            Items.CollectionChanged += Items_CollectionChanged;
            _ = RefreshDataAsync(selectedProductIds);
        }

        /// <summary>
        /// Removes the product type and product change handlers, so a closed dialog stops reloading.
        /// </summary>
        public void Dispose()
        {
            _productTypeChangedRegistration.Dispose();
            _productChangedRegistration.Dispose();
        }

        /// <summary>
        /// Enumerating the view yields only the items that pass the current filter.
        /// </summary>
        private IEnumerable<SelectableItem<Product>> FilteredItems() => ItemsView.Cast<object>().OfType<SelectableItem<Product>>();

        private void ProductMultiSelectVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // HasAnySelectedItems is raised after each selection change, so this keeps the enabled
            // state of Confirm and ClearSelection in step with the selection.
            if (e.PropertyName == nameof(HasAnySelectedItems))
            {
                ConfirmCommand.NotifyCanExecuteChanged();
                ClearSelectionCommand.NotifyCanExecuteChanged();
            }
        }

        /// <summary>
        /// Moves the IsSelected listener from removed items to added ones, then refreshes the
        /// counts and select-all state for the new contents.
        /// </summary>
        private void Items_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (SelectableItem<Product> sel in e.OldItems)
                    sel.PropertyChanged -= OnSelectableItemPropertyChanged;

            if (e.NewItems != null)
                foreach (SelectableItem<Product> sel in e.NewItems)
                    sel.PropertyChanged += OnSelectableItemPropertyChanged;

            OnPropertyChanged(nameof(HasAnySelectedItems));
            RaiseSelectionCountsChanged();
            UpdateSelectAllFilteredState();
        }

        private void OnSelectableItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender == null) return;

            if (e.PropertyName == nameof(SelectableItem<Product>.IsSelected))
            {
                OnPropertyChanged(nameof(HasAnySelectedItems));
                RaiseSelectionCountsChanged();
                UpdateSelectAllFilteredState();
            }
        }

        /// <summary>
        /// Writes the backing field rather than the property, so the setter does not apply the
        /// recomputed value back onto the items. Example: 5 visible with 2 selected gives null, and
        /// 5 of 5 gives true.
        /// </summary>
        private void UpdateSelectAllFilteredState()
        {
            int filteredCount = FilteredItems().Count();

            if (filteredCount == 0) _selectAllFiltered = false;
            else
            {
                // Estado baseado nos filtrados visíveis
                int selectedFiltered = SelectedFilteredCount;
                _selectAllFiltered = selectedFiltered == 0
                    ? false
                    : selectedFiltered == filteredCount
                        ? true
                        : null; // parcial
            }
            OnPropertyChanged(nameof(SelectAllFiltered));
        }

        private void RaiseSelectionCountsChanged()
        {
            OnPropertyChanged(nameof(HasAnySelectedItems));
            OnPropertyChanged(nameof(SelectedTotalCount));
            OnPropertyChanged(nameof(SelectedFilteredCount));
            OnPropertyChanged(nameof(SelectedHiddenCount));
        }

        private List<Product> GetSelectedItems() => [.. Items.Where(i => i.IsSelected).Select(i => i.Item)];

        /// <summary>
        /// Product types load first. If that fails, the error is shown, the dialog is asked to
        /// close and products are not loaded.
        /// </summary>
        private async Task RefreshDataAsync(List<Guid>? selectedProductIds = null)
        {
            try
            {
                await RefreshProductTypesAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error loading product types");

                _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}", "Erro interno");
                RequestClose?.Invoke(false, null);
                return;
            }
            await RefreshItemsAsync(selectedProductIds);
        }

        private async Task RefreshProductTypesAsync()
        {
            var productTypes = await _productTypeService.GetAllAsync(null, false);

            _uiThreadHelper.RunOnUIThread(() =>
            {
                var selectedId = SelectedProductTypeOption?.Item?.Id;

                ProductTypeOptions.Clear();
                ProductTypeOptions.Add(new Option<ProductType>(null, "Todos"));

                foreach (var t in productTypes)
                    ProductTypeOptions.Add(new Option<ProductType>(t, t.Name));

                SelectedProductTypeOption = ProductTypeOptions.FirstOrDefault(pt =>
                {
                    var ptId = pt.Item?.Id;
                    return ptId == null ? selectedId == null : ptId == selectedId;
                });
            });
        }

        private async Task RefreshItemsAsync(List<Guid>? selectedProductIds = null)
        {
            try
            {
                // Explicit ids are used on the first load. On reloads triggered by product
                // changes, the current ticks are carried over by id, so a product that disappears
                // loses its tick.
                List<Guid> selectedIds = [];
                if (selectedProductIds != null) { selectedIds = selectedProductIds; }
                else { selectedIds = [.. GetSelectedItems().Select(i => i.Id!.Value)]; }

                // Garantir ProductType no include e na declaração
                var includes = new[] { nameof(Product.ProductType) };
                var items = await _productService.GetAllAsync(null, null, includes, false);

                _uiThreadHelper.RunOnUIThread(() =>
                {
                    // Clearing and re-adding replaces every SelectableItem, so the selection
                    // survives only through selectedIds.
                    Items.Clear();
                    foreach (var item in items)
                    {
                        Items.Add(new SelectableItem<Product>(item, selectedIds.Contains(item.Id!.Value)));
                    }

                    // DeferRefresh makes the sort clear and the new filter cause a single view
                    // refresh when the block ends, instead of one for each change.
                    using (ItemsView.DeferRefresh())
                    {
                        ItemsView.SortDescriptions.Clear();
                        ItemsView.Filter = (o) =>
                        {
                            var selectedProductTypeId = SelectedProductTypeOption?.Item?.Id;
                            if (selectedProductTypeId == null) return true;

                            if (o is not SelectableItem<Product> sel) return false;

                            var pid = sel.Item.ProductTypeId;
                            // Once a specific type is chosen, a product without a product type is
                            // hidden.
                            if (pid == null || selectedProductTypeId == null) return pid == selectedProductTypeId;

                            return pid.Value == selectedProductTypeId.Value;
                        };
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error loading products");

                _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}", "Erro interno");
                RequestClose?.Invoke(false, null);
            }
        }

        [RelayCommand]
        private void ToggleSelectAll()
        {
            var filtered = FilteredItems();
            bool target = true;
            // If every visible item is already selected, all of them are cleared; otherwise all
            // are selected. With nothing visible, All returns true, so the loop does nothing.
            if (filtered.All(it => it.IsSelected)) target = false;

            foreach (var it in filtered) it.IsSelected = target;
            UpdateSelectAllFilteredState();
            RaiseSelectionCountsChanged();
        }

        [RelayCommand(CanExecute = nameof(CanClearSelection))]
        private void ClearSelection()
        {
            // Clears hidden items too, not only the ones the filter shows.
            foreach (var it in Items) it.IsSelected = false;
            UpdateSelectAllFilteredState();
            RaiseSelectionCountsChanged();
        }
        public bool CanClearSelection() => HasAnySelectedItems;

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public void Confirm()
        {
            var selected = GetSelectedItems();
            // Returns without closing when nothing is selected, so a confirm never delivers an
            // empty id list.
            if (selected.Count == 0) return;
            var ids = selected.Select(i => i.Id!.Value).ToList();

            RequestClose?.Invoke(true, ids);
        }
        public bool CanConfirm() => HasAnySelectedItems;
    }
}
