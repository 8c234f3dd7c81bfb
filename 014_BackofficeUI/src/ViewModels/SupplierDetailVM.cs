/*
 * A WPF view model for a form that edits one supplier record. The constructor starts loading
 * product types and countries in the background, then either prepares a blank supplier or loads an
 * existing one by id. Edits go into a SupplierModel wrapper, and its IsChanged flag drives whether
 * Save is enabled. Save rebuilds the entity, attaches the checked product types, validates it in
 * memory and then checks the code against the database, stores it and reloads it. Commands also
 * create, duplicate, delete and step through suppliers, and RequestClose asks the hosting view to
 * close.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.Services;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Shared.Client.Interfaces;
using Shared.Common.Enums;
using Shared.DI.Infrastructure;
using Shared.Ui;

namespace Backoffice.UI.ViewModels;

public partial class SupplierDetailVM : ObservableObject
{
    // SERVICES

    private readonly ICountryService _countryService = ServiceLocator.GetRequiredService<ICountryService>();
    /// <summary>
    /// Services are resolved from the static ServiceLocator in field initializers, so they are
    /// available before the constructor body starts loading data.
    /// </summary>
    private readonly IEggProducerSiteService _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
    private readonly ILogger<SupplierDetailVM> _logger = ServiceLocator.GetRequiredService<ILogger<SupplierDetailVM>>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IProductTypeService _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
    private readonly ISupplierService _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
    private readonly IToastManager _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
    private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    private readonly VIESService _viesService = ServiceLocator.GetRequiredService<VIESService>();

    /// <summary>
    /// Used as the Owner of the VIES confirmation dialog and the egg producer site search window;
    /// it may be null.
    /// </summary>
    public Window? Window { get; set; }

    // VALIDATORS

    private readonly SupplierValidator _supplierValidator = new();

    // PROPERTIES
    
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private SupplierModel _supplierModel = new SupplierModel();

    /// <summary>
    /// Rebuilt by RefreshCountriesAsync; LoadSupplierAsync and PrepareNewSupplier pick the model's
    /// Country from this list, so that instance matches the list.
    /// </summary>
    [ObservableProperty]
    public ObservableCollection<Country> countries = [];

    /// <summary>
    /// Each item's PropertyChanged is hooked by SelectableProductTypes_CollectionChanged when it is
    /// added, so ticking a box marks the model changed.
    /// </summary>
    [ObservableProperty]
    public ObservableCollection<SelectableItem<ProductType>> selectableProductTypes = [];

    /// <summary>
    /// Changing the selection re-evaluates CanRemoveEggProducerSite.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveEggProducerSiteCommand))]
    private EggProducerSiteModel? selectedEggProducerSite;

    /// <summary>
    /// Raised by Cancel and when initialization fails; the owning view is expected to close in
    /// response.
    /// </summary>
    public event Action? RequestClose;
    /// <summary>
    /// True when any ticked product type has the code "rawegg"; it is not stored, so the handlers
    /// below raise PropertyChanged for it by name.
    /// </summary>
    public bool SuppliesEggs => SelectableProductTypes.Any(x => x.Item.Code == "rawegg" && x.IsSelected);

    public SupplierDetailVM(Guid? supplierId = null)
    {
        // Subscribed before InitializeAsync fills the list, so every item added during the refresh
        // gets its handler attached.
        SelectableProductTypes.CollectionChanged += SelectableProductTypes_CollectionChanged;
        // Fire-and-forget: the constructor returns before data arrives, and InitializeAsync
        // catches its own exceptions.
        _ = InitializeAsync(supplierId);
    }

    private async Task InitializeAsync(Guid? supplierId)
    {
        try
        {
            // Must finish first, because PrepareNewSupplier and LoadSupplierAsync both look up
            // Countries and set flags on SelectableProductTypes.
            await RefreshDataAsync();
            if (supplierId == null)
            {
                PrepareNewSupplier();
                return;
            }
            
            await LoadSupplierAsync(supplierId.Value);
        }
        catch (Exception ex)
        {
            // Any failure, including a supplier that is not found or a missing "PT" country, ends
            // up here: it is logged, shown to the user, and the form is asked to close.
            _logger.LogError(ex, "Erro ao carregar fornecedor");
            _messageDialogService.Show($"Erro ao carregar fornecedor: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            RequestClose?.Invoke();
        }
    }

    private async Task RefreshDataAsync()
    {
        var productTypes = await _productTypeService.GetAllAsync();
        // Every product type is re-added unticked; LoadSupplierAsync ticks the supplier's types
        // afterwards.
        SelectableProductTypes.Clear();
        foreach (var productType in productTypes)
        {
            SelectableProductTypes.Add(new SelectableItem<ProductType>(productType, false));
        }

        await Task.WhenAll(RefreshCountriesAsync());
    }

    private async Task RefreshCountriesAsync()
    {
        var countries = await _countryService.GetAllAsync();
        // The bound collection is changed on the UI thread, while the service call above runs
        // wherever the await resumes.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Countries.Clear();
            // The current country's Id is kept before clearing. After the refill the model points
            // at the new instance with that Id, for example Id X becomes
            // Countries.FirstOrDefault(Id == X), or null if no country was set or none matches.
            var selectedCountryId = SupplierModel.Country?.Id ?? null;
            foreach (var country in countries)
            {
                Countries.Add(country);
            }
            SupplierModel.Country = selectedCountryId == null ? null : Countries.FirstOrDefault(u => u.Id == selectedCountryId);
        });
    }

    private void PrepareNewSupplier()
    {
        // Assigning SupplierModel runs OnSupplierModelChanged, which disposes the previous model.
        // First throws if no country has Iso2 "PT".
        SupplierModel = new SupplierModel
        {
            Country = Countries.First(x => x.Iso2 == "PT"),
            IsActive = true
        };
        // Unticks every product type so the blank record starts with no types.
        foreach (var item in SelectableProductTypes)
        {
            item.IsSelected = false;
        }
    }

    private void DuplicateSupplier()
    {
        // The copy keeps every field except these: with Id cleared, Save treats it as a new
        // record. "Acme" becomes "Acme (copia)", and Code and VatNumber are emptied, so the copy
        // does not reuse the original's code. Ticked product types are left as they are.
        var entity = SupplierModel.GetEntity();
        entity.Id = null;
        entity.Name += " (copia)";
        entity.Code = string.Empty;
        entity.VatNumber = string.Empty;
        this.SupplierModel = new SupplierModel(entity);
    }
    private async Task LoadSupplierAsync(Guid supplierId)
    {
        // Throws when the id no longer exists; InitializeAsync and Save catch this, while the
        // navigation commands do not.
        var supplier = await _supplierService.FindByIdAsync(supplierId, SupplierUtil.EditIncludes) ?? throw new Exception("Fornecedor não encontrado");
        // Swaps in the instance held by Countries so the bound selection matches by reference.
        if (supplier.CountryId != null)
            supplier.Country = Countries.FirstOrDefault(c => c.Id == supplier.CountryId);
        
        this.SupplierModel = new SupplierModel(supplier);

        // Collects the linked product type ids, skipping null ones; a null link collection gives
        // an empty set, leaving every box unticked.
        var selectedIds = supplier.SupplierProductTypes?
            .Select(spt => spt.ProductTypeId)
            .Where(id => id != null)
            .Select(id => id!.Value)
            .ToHashSet() ?? [];

        foreach (var item in SelectableProductTypes)
        {
            // Assumes every loaded product type has an Id.
            item.IsSelected = selectedIds.Contains(item.Item.Id.Value);
        }
    }

    /// <summary>
    /// Moves the IsChanged listener from the old model to the new one and disposes the old model,
    /// so the old instance must not be used after it is replaced.
    /// </summary>
    partial void OnSupplierModelChanged(SupplierModel? oldValue, SupplierModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= SupplierModel_PropertyChanged;
            oldValue?.Dispose();
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += SupplierModel_PropertyChanged;
        }
    }

    private void SupplierModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only IsChanged affects Save's can-execute; other property changes are ignored here.
        if (e.PropertyName == nameof(BaseEntityModel<Supplier>.IsChanged))
        {
            SaveCommand.NotifyCanExecuteChanged();
        }
    }

    private void SelectableProductTypes_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (SelectableItem<ProductType> item in e.OldItems)
            {
                item.PropertyChanged -= OnSelectableProductTypePropertyChanged;
            }
        }

        if (e.NewItems != null)
        {
            foreach (SelectableItem<ProductType> item in e.NewItems)
            {
                item.PropertyChanged += OnSelectableProductTypePropertyChanged;
            }
        }

        // Adds, removes and resets can all change which types are ticked.
        OnPropertyChanged(nameof(SuppliesEggs));
    }

    private void OnSelectableProductTypePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender == null)
            return;
        // Any property change on a selection item counts as an edit, which enables Save.
        this.SupplierModel.IsChanged = true;
        if (e.PropertyName == nameof(SelectableItem<Shared.Common.Entities.ProductType>.IsSelected))
        {
            OnPropertyChanged(nameof(SuppliesEggs));
        }
    }

    [RelayCommand]
    private async Task VatCheckVies()
    {
        // The country's Iso2 code is needed for the VIES query, so nothing happens without a
        // country.
        if (SupplierModel.Country == null)
            return;

        var viesResult = await _viesService.TryCheckVatAsync(SupplierModel.Country.Iso2, SupplierModel.VatNumber, 5);

        // A null result means the lookup failed. A name of "---" is treated as an invalid VAT
        // number, and a blank name as no data. Only a name that passes all three checks reaches
        // the dialog.
        if (viesResult == null)
        {
            _messageDialogService.Show("Ocurreu um erro ao tentar obter os dados", "Erro VIES", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }

        if (viesResult.Name == "---")
        {
            _messageDialogService.Show("Contribuinte inválido", "Dados VIES", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        if (string.IsNullOrWhiteSpace(viesResult.Name))
        {
            _messageDialogService.Show("Dados não disponíveis no VIES", "Dados VIES", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // The dialog shows the address, city and postal code on separate lines.
        var viesDialog = new ViesConfirmationDialog(viesResult.VatNumber, viesResult.Name, viesResult.Address + Environment.NewLine + viesResult.City + Environment.NewLine + viesResult.PostalCode);
        viesDialog.Owner = Window;
        // Only an explicit confirmation overwrites Name, Address, City and PostalCode; the VAT
        // number typed by the user is kept.
        if (viesDialog.ShowDialog() != true)
            return;

        SupplierModel.Name = viesResult.Name;
        SupplierModel.Address = viesResult.Address;
        SupplierModel.City = viesResult.City;
        SupplierModel.PostalCode = viesResult.PostalCode;
    }

    [RelayCommand]
    private async Task SearchEggProducerSite()
    {
        // Sites already linked are passed as ExcludedIds; each listed site is assumed to have an
        // Id.
        var existingIds = SupplierModel.EggProducerSites
            .Select(eps => eps.Id!.Value)
            .Distinct()
            .ToList();

        // The search is limited to active FARM sites. The supplier filter holds this supplier's
        // Id, or no values for an unsaved supplier, with nulls included.
        var filter = new EggProducerSiteFilter
        {
            EggProducerTypeCode = EggProducerTypeCode.FARM,
            ExcludedIds = existingIds,
            SupplierIdFilter = new SetFilter<Guid>
            {
                IncludedValues = SupplierModel.Id.HasValue ? [SupplierModel.Id.Value] : Array.Empty<Guid>(),
                Nulls = NullMatchMode.Include
            },
            IsActive = true
        };

        var window = new EggProducerSiteSearchWindow(filter)
        {
            Owner = Window
        };

        // Stops if the window is cancelled or returns no Guid.
        if (window.ShowDialog() != true || window.Result is not Guid id)
            return;

        // Loaded with its EggProductionSystem included before being wrapped in a model.
        var eggProducerSite = await _eggProducerSiteService.FindByIdAsync(id, ["EggProductionSystem"]);

        if (eggProducerSite == null)
            return;

        // Guards against adding the same site twice if it was linked while the search window was
        // open.
        if (SupplierModel.EggProducerSites.Any(eps => eps.Id == eggProducerSite.Id))
            return;

        var model = new EggProducerSiteModel(eggProducerSite);
        SupplierModel.EggProducerSites.Add(model);
        SelectedEggProducerSite = model;
    }

    [RelayCommand(CanExecute = nameof(CanRemoveEggProducerSite))]
    private void RemoveEggProducerSite()
    {
        if (SelectedEggProducerSite == null)
            return;

        // Selects the item that moves into the removed slot, or the new last item. With 3 sites,
        // removing index 2 leaves 2 and selects index Math.Min(2, 1) = 1; removing index 0 selects
        // the former second site.
        var index = SupplierModel.EggProducerSites.IndexOf(SelectedEggProducerSite);

        if (index < 0)
            return;

        SupplierModel.EggProducerSites.RemoveAt(index);
        SelectedEggProducerSite = SupplierModel.EggProducerSites.Count == 0
            ? null
            : SupplierModel.EggProducerSites[Math.Min(index, SupplierModel.EggProducerSites.Count - 1)];
    }

    private bool CanRemoveEggProducerSite() => SelectedEggProducerSite != null;

    /// <returns>true when successful, false otherwise</returns>
    protected bool Validate(Supplier supplier)
    {
        // Shows the validator's Reason and reports failure.
        var result = _supplierValidator.Validate(supplier);
        if (result.IsValid == false)
        {
            _messageDialogService.ShowError(result.Reason!, "Erro Validação");
            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase(Supplier supplier)
    {
        // Codes must be unique: a stored supplier with the same code and a different Id fails. For
        // a new supplier (Id null), any match fails.
        var existingSupplier = await _supplierService.FindByCodeAsync(supplier.Code);

        if (existingSupplier != null && existingSupplier.Id != supplier.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        Supplier supplier = SupplierModel.GetEntity();
        // Rebuilds the product type links from the ticked boxes; SupplierId is null for a supplier
        // not yet stored.
        supplier.SupplierProductTypes = [.. SelectableProductTypes
        .Where(x => x.IsSelected)
        .Select(x => new SupplierProductType
        {
            ProductTypeId = x.Item.Id,
            SupplierId = supplier.Id
        })];
        if (!Validate(supplier))
        {
            return;
        }

        if (!await ValidateDatabase(supplier))
        {
            return;
        }

        // Chosen before saving, while a null Id still means the record is being created.
        var message = supplier.Id == null ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            var savedId = await _supplierService.SaveAsync(supplier);
            // Reloads from the returned id so the form shows the stored record, including a newly
            // assigned Id.
            await LoadSupplierAsync(savedId);
            _toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            // Joins the messages of the whole InnerException chain, one per line.
            var sb = new System.Text.StringBuilder();
            var exception = ex;
            while (exception != null)
            {
                sb.AppendLine(exception.Message);
                exception = exception.InnerException;
            }
            _messageDialogService.ShowError($"Erro: {sb}", "Erro");
        }
    }

    private bool CanSave() => SupplierModel.IsChanged;

    /// <summary>
    /// Closes through RequestClose without saving.
    /// </summary>
    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewSupplier();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateSupplier();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Only a Yes answer goes on to delete.
        if (_messageDialogService.Show("Tem a certeza que quer apagar este fornecedor?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
            return;

        try
        {
            await _supplierService.DeleteAsync(SupplierModel.GetEntity());
            // After a successful delete the form switches to a blank new supplier.
            PrepareNewSupplier();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao apagar fornecedor: {ex.Message}", "Apagar Fornecedor", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    // NAVIGATION COMMANDS

    [RelayCommand]
    private async Task First()
    {
        // Nothing is reloaded when there is no supplier or it is the one already shown; loading
        // replaces and disposes the current model.
        var first = await _supplierService.GetFirstAsync();

        if (first == null || first.Id == SupplierModel.Id)
            return;

        await LoadSupplierAsync(first.Id!.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next and Previous need a stored record as the starting point, so an unsaved supplier
        // does nothing.
        if (SupplierModel.Id == null)
            return;

        var next = await _supplierService.GetNextAsync(SupplierModel.Id.Value);

        if (next == null || next.Id == SupplierModel.Id)
            return;

        await LoadSupplierAsync(next.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (SupplierModel.Id == null)
            return;

        var previous = await _supplierService.GetPreviousAsync(SupplierModel.Id.Value);

        if (previous == null || previous.Id == SupplierModel.Id)
            return;

        await LoadSupplierAsync(previous.Id!.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        // Same rule as First: no reload when empty or already showing the last supplier.
        var last = await _supplierService.GetLastAsync();

        if (last == null || last.Id == SupplierModel.Id)
            return;

        await LoadSupplierAsync(last.Id!.Value);
    }

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => SupplierModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => SupplierModel.Id != null;
}
