/*
 * Lets the user pick several handling units from a list supplied by the caller and hands their Ids
 * back through RequestClose. Each unit is wrapped in a SelectableItem whose IsSelected changes
 * flow back here, recomputing the selection counts, the tri-state SelectAllFiltered flag and
 * whether Confirm and ClearSelection can run. Filtered counts and the select-all toggles act only
 * on rows visible through the default collection view, while the total count and ClearSelection
 * cover all Items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class HandlingUnitMultiSelectVM : ObservableObject
{
    private readonly ILogger<HandlingUnitMultiSelectVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Called with true and the chosen Ids on confirm, or false and null on cancel; nothing happens
    /// if no handler is attached.
    /// </summary>
    public Action<bool, List<Guid>?>? RequestClose;
    /// <summary>
    /// Backing value for the tri-state select-all: true when every visible item is selected, false
    /// when none are or nothing is visible, null for a partial selection.
    /// </summary>
    private bool? _selectAllFiltered;

    public Window? Window { get; set; }

    private ICollectionView ItemsView => CollectionViewSource.GetDefaultView(Items);

    public HandlingUnitMultiSelectVM(List<HandlingUnit> handlingUnits)
    {
        _logger = ServiceLocator.GetRequiredService<ILogger<HandlingUnitMultiSelectVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        PropertyChanged += HandlingUnitMultiSelectVM_PropertyChanged;

        _uiThreadHelper.RunOnUIThread(() =>
        {
            Items.Clear();

            foreach (HandlingUnit item in handlingUnits)
            {
                var selectableItem = new SelectableItem<HandlingUnit>(item);
                // Watching each wrapper is what keeps counts and the select-all state in step with
                // per-row checkboxes.
                selectableItem.PropertyChanged += OnSelectableItemPropertyChanged;
                Items.Add(selectableItem);
            }
        });
    }

    private IEnumerable<SelectableItem<HandlingUnit>> FilteredItems()
    {
        // Enumerating the view instead of Items applies whatever filter the view has, so only
        // visible rows count.
        return ItemsView.Cast<object>().OfType<SelectableItem<HandlingUnit>>();
    }

    private void HandlingUnitMultiSelectVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // HasAnySelectedItems is computed, so its notification is raised by hand; this turns it
        // into CanExecute refreshes for Confirm and ClearSelection.
        if (e.PropertyName == nameof(HasAnySelectedItems))
        {
            ConfirmCommand.NotifyCanExecuteChanged();
            ClearSelectionCommand.NotifyCanExecuteChanged();
        }
    }

    private void OnSelectableItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender == null) return;

        if (e.PropertyName == nameof(SelectableItem<HandlingUnit>.IsSelected))
        {
            OnPropertyChanged(nameof(HasAnySelectedItems));
            RaiseSelectionCountsChanged();
            UpdateSelectAllFilteredState();
        }
    }

    private void UpdateSelectAllFilteredState()
    {
        var total = FilteredItems().Count();
        if (total == 0)
        {
            _selectAllFiltered = false;
            OnPropertyChanged(nameof(SelectAllFiltered));
            return;
        }

        // Example: with 4 visible rows, 0 selected gives false, 4 gives true and 2 gives null.
        var selected = SelectedFilteredCount;
        if (selected == 0)
        {
            _selectAllFiltered = false;
        }
        else if (selected == total)
        {
            _selectAllFiltered = true;
        }
        else
        {
            _selectAllFiltered = null;
        }

        OnPropertyChanged(nameof(SelectAllFiltered));
    }

    private void RaiseSelectionCountsChanged()
    {
        OnPropertyChanged(nameof(HasAnySelectedItems));
        OnPropertyChanged(nameof(SelectedTotalCount));
        OnPropertyChanged(nameof(SelectedFilteredCount));
    }

    public bool HasAnySelectedItems => Items.Any((i) => i.IsSelected);
    public int SelectedTotalCount => Items.Count((i) => i.IsSelected);
    public int SelectedFilteredCount => FilteredItems().Count((i) => i.IsSelected);

    public bool? SelectAllFiltered
    {
        get => _selectAllFiltered;
        set
        {
            if (_selectAllFiltered == value) return;
            _selectAllFiltered = value;
            OnPropertyChanged(nameof(SelectAllFiltered));

            // Null only stores the indeterminate state; true or false is pushed to every visible
            // item, each firing OnSelectableItemPropertyChanged, then the state is recomputed, so
            // choosing true with nothing visible ends as false.
            if (value.HasValue)
            {
                var selectAll = value.Value;
                foreach (var item in FilteredItems()) item.IsSelected = selectAll;

                UpdateSelectAllFilteredState();
                RaiseSelectionCountsChanged();

            }
        }
    }

    public ObservableCollection<SelectableItem<HandlingUnit>> Items { get; } = new();

    private List<HandlingUnit> GetSelectedItems()
    {
        return Items.Where((i) => i.IsSelected).Select((i) => i.Item).ToList();
    }


    [RelayCommand]
    private void ToggleSelectAll()
    {
        var filtered = FilteredItems();
        var targetState = true;
        // All is true on an empty sequence, so the target is then false; with 3 visible rows and 2
        // selected all become selected, with 3 of 3 all become unselected.
        if (filtered.All((it) => it.IsSelected)) targetState = false;

        foreach (var it in filtered)
        {
            it.IsSelected = targetState;
        }

        UpdateSelectAllFilteredState();
        RaiseSelectionCountsChanged();
    }

    [RelayCommand(CanExecute = nameof(CanClearSelection))]
    private void ClearSelection()
    {
        // Clears hidden rows too, unlike the select-all toggles.
        foreach (var item in Items)
        {
            item.IsSelected = false;
        }

        UpdateSelectAllFilteredState();
        RaiseSelectionCountsChanged();

    }

    public bool CanClearSelection()
    {
        return HasAnySelectedItems;
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public void Confirm()
    {
        var selectedHandlingUnits = GetSelectedItems();
        if (selectedHandlingUnits.Count == 0)
            return;

        // Every selected unit needs an Id; a null Id makes Value throw before RequestClose runs.
        var selectedIds = selectedHandlingUnits.Select((i) => i.Id!.Value).ToList();
        RequestClose?.Invoke(true, selectedIds);
    }

    public bool CanConfirm()
    {
        return HasAnySelectedItems;
    }
}
