/*
 * Lets the user pick one production run box from a caller-supplied list, or ask for a new one
 * instead. The constructor copies the list into Items on the UI thread and preselects the first
 * entry. Select puts the chosen model's entity in Result, Create leaves Result null, and both set
 * DialogResult to true. Cancel sets DialogResult to false. The caller reads DialogResult and
 * Result together to tell the three outcomes apart.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs;

[ObservableObject]
public partial class ProductionRunBoxSearchDialog : TerminalDialog
{
    private readonly IProductService _productService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Filled once by the constructor in the list's order and bound through DataContext = this,
    /// which the constructor sets.
    /// </summary>
    public ObservableCollection<ProductionRunBoxModel> Items { get; } = new ObservableCollection<ProductionRunBoxModel>();

    /// <summary>
    /// Every change to the generated SelectedItem property re-queries SelectCommand's CanExecute,
    /// so selecting is enabled only while the item has an Id.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SelectCommand))]
    private ProductionRunBoxModel? selectedItem;

    /// <summary>
    /// After DialogResult is true, null here means Create was chosen rather than a listed box.
    /// </summary>
    public ProductionRunBox? Result;

    public ProductionRunBoxSearchDialog(List<ProductionRunBoxModel> productionRunBoxes)
    {
        DataContext = this;
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        InitializeComponent();

        // If the list is empty, SelectedItem stays null and the select command remains disabled.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Items.Clear();
            foreach (var productionRunBox in productionRunBoxes)
            {
                Items.Add(productionRunBox);
            }
            SelectedItem = Items.FirstOrDefault();
        });
    }

    [RelayCommand]
    public void Cancel()
    {
        DialogResult = false;
    }

    [RelayCommand(CanExecute = nameof(CanSelect))]
    private async Task Select()
    {
        // These checks repeat CanSelect because GridDoubleClick calls Select directly, bypassing
        // the command's CanExecute.
        if (SelectedItem == null) return;
        if (!SelectedItem.Id.HasValue) return;

        Result = SelectedItem.GetEntity();

        DialogResult = true;
    }

    private bool CanSelect()
    {
        if (SelectedItem == null) return false;
        if (!SelectedItem.Id.HasValue) return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanCreate))]
    private async Task Create()
    {
        // Clears any earlier value so that a true DialogResult with a null Result signals a
        // request to create.
        Result = null;

        DialogResult = true;
    }

    private bool CanCreate()
    {
        return true;
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Select();
    }
}
