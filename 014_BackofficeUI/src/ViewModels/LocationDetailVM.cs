/*
 * Backs a window that edits one location record at a time. The constructor resolves its services
 * and starts InitializeAsync without awaiting it. InitializeAsync loads the root parent locations,
 * location types and countries together, then either prepares a blank record or loads the
 * requested one. Each time LocationModel is replaced, the visibility flags are recomputed from the
 * location type, and a PropertyChanged handler is attached so that later type changes recompute
 * them too. Commands save, delete, duplicate, move between records and pick an egg producer site
 * through a search dialog.
 */
using Backoffice.UI.Views;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Backoffice.UI.ViewModels;

public partial class LocationDetailVM : ObservableObject
{
    private readonly ICountryService _countryService;
    private readonly IEggProducerSiteService _eggProducerSiteService;
    private readonly ILocationService _locationService;
    private readonly ILocationTypeService _locationTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Created once per view model and used only by Validate before saving.
    /// </summary>
    private readonly LocationValidator _locationValidator = new();

    /// <summary>
    /// Becomes the Owner of the egg producer site search dialog.
    /// </summary>
    public Window? Window { get; set; }
    /// <summary>
    /// Raised only by Cancel.
    /// </summary>
    public event Action? RequestClose;

    /// <summary>
    /// Always equals PackingCentreCodeVisible, and the NotifyPropertyChangedFor on that field
    /// announces it.
    /// </summary>
    public Visibility PackingCentreAltCodeVisible
    {
        get
        {
            return PackingCentreCodeVisible;
        }
    }

    /// <summary>
    /// Re-evaluated when LocationModel is replaced, so loading the saved record after a first save
    /// turns it false.
    /// </summary>
    public bool IsNew
    {
        get
        {
            return LocationModel.Id == null;
        }
    }

    /// <summary>
    /// Replacing the model re-queries CanExecute for Duplicate and Delete, which both depend on the
    /// model's Id.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyPropertyChangedFor(nameof(IsNew))]
    private LocationModel locationModel = new LocationModel();

    /// <summary>
    /// Each refresh assigns a new list instance, so the generated setter sees a different reference
    /// and raises a change.
    /// </summary>
    [ObservableProperty]
    public List<Location> parentLocations = new List<Location>();

    [ObservableProperty]
    public List<LocationType> locationTypes = new List<LocationType>();

    [ObservableProperty]
    public List<Country> countries = new List<Country>();

    [ObservableProperty]
    public Visibility parentVisible;

    [ObservableProperty]
    public Visibility addressVisible;

    [ObservableProperty]
    public Visibility eggProducerCodeVisible;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PackingCentreAltCodeVisible))]
    public Visibility packingCentreCodeVisible;

    /// <summary>
    /// Stays Collapsed until RefreshVisibilities runs for a loaded or prepared record.
    /// </summary>
    [ObservableProperty]
    public Visibility ediTabVisible = Visibility.Collapsed;

    [ObservableProperty]
    public Visibility warehouseFunctionsVisible = Visibility.Collapsed;


    /// <summary>
    /// A null id opens a blank record, and any other id loads that stored location.
    /// </summary>
    public LocationDetailVM(Guid? locationId = null)
    {
        _countryService = ServiceLocator.GetRequiredService<ICountryService>();
        _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _locationTypeService = ServiceLocator.GetRequiredService<ILocationTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();


        // Not awaited, so the constructor returns before any data is loaded. The continuation runs
        // only on a fault and shows the innermost exception's message on the UI thread.
        InitializeAsync(locationId).ContinueWith(t => _uiThreadHelper.RunOnUIThread(() => _messageDialogService.ShowError("Erro: " + t.Exception!.GetBaseException().Message, "Erro")), TaskContinuationOptions.OnlyOnFaulted);
    }

    private async Task InitializeAsync(Guid? locationId)
    {
        // Must complete first, because PrepareNewLocation and LoadLocationAsync pick values from
        // these lists with First, which throws when nothing matches.
        await RefreshDataAsync();

        if (!locationId.HasValue)
        {
            PrepareNewLocation();
        }
        else
        {
            await LoadLocationAsync(locationId.Value);
        }
    }

    protected async Task RefreshDataAsync()
    {
        // The three loads run concurrently, and if any of them fails the combined task faults.
        await Task.WhenAll(
            RefreshParentLocations(),
            RefreshLocationTypes(),
            RefreshCountries());
    }

    protected async Task RefreshParentLocations()
    {
        var filter = new LocationFilter();

        // Only root locations are offered as parents.
        filter.IsRoot = true;

        List<Location> parentLocations = await _locationService.GetAllAsync(filter: filter);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The selected parent is remembered by Id and re-pointed at the matching instance in
            // the new list. If that parent is no longer returned, it becomes null.
            Guid? selectedParentId = LocationModel.Parent?.Id;
            ParentLocations.Clear();
            foreach (var parent in parentLocations)
            {
                ParentLocations.Add(parent);
            }
            // Clear and Add change the existing list in place without notification, so a copy is
            // assigned to make the setter raise a change.
            ParentLocations = new List<Location>(ParentLocations);
            LocationModel.Parent = selectedParentId == null ? null : ParentLocations.FirstOrDefault(u => u.Id == selectedParentId);
        });
    }

    protected async Task RefreshLocationTypes()
    {
        // Unlike the other two refreshes, the service call here runs inside the UI-thread
        // delegate.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            LocationTypes.Clear();
            List<LocationType> list = await _locationTypeService.GetAllAsync();
            Guid? selectedLocationTypeId = null;
            if (LocationModel.Type != null)
            {
                selectedLocationTypeId = LocationModel.Type.Id;
            }
            // Type is cleared while the list is rebuilt and then restored by Id from the new
            // items. If the type is not found, it stays null, and RefreshVisibilities treats a
            // null type as root.
            LocationModel.Type = null;
            foreach (var item in list)
            {
                LocationTypes.Add(item);
            }
            LocationTypes = new List<LocationType>(LocationTypes);
            if (selectedLocationTypeId != null)
            {
                LocationModel.Type = LocationTypes.FirstOrDefault(u => u.Id == selectedLocationTypeId);
            }
        });
    }

    protected async Task RefreshCountries()
    {
        List<Country> countries = await _countryService.GetAllAsync();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Countries.Clear();
            Guid? selectedCountryId = null;
            if (LocationModel.Country != null)
            {
                selectedCountryId = LocationModel.Country.Id;
            }
            LocationModel.Country = null;
            foreach (var item in countries)
            {
                Countries.Add(item);
            }
            Countries = new List<Country>(Countries);
            if (selectedCountryId != null)
            {
                LocationModel.Country = Countries.FirstOrDefault(u => u.Id == selectedCountryId);
            }
        });
    }

    /// <summary>
    /// New records default to the first root location type and the country whose Iso2 is "PT", and
    /// either First throws if the loaded lists hold no match.
    /// </summary>
    protected void PrepareNewLocation()
    {
        LocationModel = new LocationModel();
        LocationModel.Type = LocationTypes.First(l => l.IsRoot);
        LocationModel.Country = Countries.First(c => c.Iso2 == "PT");
        RefreshVisibilities();
        LocationModel.PropertyChanged += LocationModel_PropertyChanged;
    }

    /// <summary>
    /// Produces an unsaved copy: the Id is cleared, so IsNew becomes true and Save creates a
    /// record; Code is emptied; and the name "Armazém" becomes "Armazém (copia)".
    /// </summary>
    private void DuplicateLocation()
    {
        Location dup = LocationModel.GetEntity();
        dup.Id = null;
        dup.Code = string.Empty;
        dup.Name = dup.Name + " (copia)";
        LocationModel = new LocationModel(dup);
        RefreshVisibilities();
        LocationModel.PropertyChanged += LocationModel_PropertyChanged;
    }

    protected async Task LoadLocationAsync(Guid locationId)
    {
        // A missing record throws here, and during initialization that exception reaches the
        // constructor's fault continuation.
        Location? location = await _locationService.FindByIdAsync(locationId, includes: LocationUtil.EditIncludes);
        if (location == null)
        {
            throw new Exception("Local não encontrado");
        }

        // Navigation objects are swapped for the instances held in the lookup lists so they match
        // by reference. First throws if, for example, ParentId names a location that is not root
        // and so is absent from ParentLocations.
        if (location.TypeId.HasValue)
        {
            location.Type = LocationTypes.First(l => l.Id == location.TypeId);
        }
        if (location.ParentId.HasValue)
        {
            location.Parent = ParentLocations.First(l => l.Id == location.ParentId.Value);
        }
        if (location.CountryId.HasValue)
        {
            location.Country = Countries.First(c => c.Id == location.CountryId.Value);
        }

        LocationModel = new LocationModel(location);
        RefreshVisibilities();
        LocationModel.PropertyChanged += LocationModel_PropertyChanged;
    }


    /// <summary>
    /// Only a change of Type affects the visibility flags.
    /// </summary>
    private void LocationModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(LocationModel.Type))
        {
            RefreshVisibilities();
        }
    }

    protected void RefreshVisibilities()
    {
        // With no type set, these defaults apply: root, no eggs, no stock and not a packing
        // centre.
        bool isRoot = true;
        bool producksEggs = false;
        bool hasStock = false;
        bool isPackingCenter = false;
        if (LocationModel.Type != null)
        {
            isRoot = LocationModel.Type.IsRoot;
            producksEggs = LocationModel.Type.ProducesEggs;
            hasStock = LocationModel.Type.HasStock;
            // The packing centre is recognised by the type's Code string, not by a flag.
            isPackingCenter = LocationModel.Type.Code == "packing_centre";
        }
        // For a root type, the parent field is hidden and the address shown; for a non-root type,
        // the reverse.
        ParentVisible = isRoot ? Visibility.Collapsed : Visibility.Visible;
        AddressVisible = isRoot ? Visibility.Visible : Visibility.Collapsed;
        EggProducerCodeVisible = producksEggs ? Visibility.Visible : Visibility.Collapsed;
        PackingCentreCodeVisible = isPackingCenter ? Visibility.Visible : Visibility.Collapsed;
        WarehouseFunctionsVisible = hasStock ? Visibility.Visible : Visibility.Collapsed;
        // Warehouse functions and the EDI tab both follow HasStock.
        EdiTabVisible = hasStock ? Visibility.Visible : Visibility.Collapsed;
    }


    [RelayCommand]
    private void EggProducerSiteClear()
    {
        LocationModel.EggProducerSite = null;
    }

    [RelayCommand]
    private async Task EggProducerSiteSearch()
    {
        // Offers only active primary producer sites and leaves out the site already chosen, so it
        // cannot be picked again.
        var filter = new EggProducerSiteFilter()
        {
            EggProducerTypeCode = EggProducerTypeCode.Primary,
            ExcludedIds = LocationModel.EggProducerSite != null
            ? new List<Guid> { LocationModel.EggProducerSite.Id!.Value }
            : null,
            IsActive = true,
        };

        var dlg = new EggProducerSiteSearchWindow(filter) { Owner = Window };

        var result = dlg.ShowDialog();
        // Nothing changes when the dialog returns null or has not produced a Guid.
        if (result is null || dlg.Result is not Guid id)
        {
            return;
        }

        // The chosen site is fetched again by Id, and if it is not found the current site is kept.
        var site = await _eggProducerSiteService.FindByIdAsync(id);
        if (site == null)
        {
            return;
        }

        LocationModel.EggProducerSite = site;
    }


    /// <summary>
    /// On failure, shows the validator's reason and returns false so nothing is sent to the
    /// service.
    /// </summary>
    protected bool Validate(Location location)
    {
        var validation = _locationValidator.Validate(location);
        if (!validation.IsValid)
        {
            _messageDialogService.ShowError(validation.Reason, "Erro Validação");
            return false;
        }
        return true;
    }

    [RelayCommand]
    public async Task Save()
    {
        var location = LocationModel.GetEntity();

        if (!Validate(location))
        {
            return;
        }

        // The message is chosen before saving, while a new record still has a null Id.
        var message = location.Id == null ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            // The record is reloaded by the returned id, so the form shows the stored state and a
            // new record becomes an existing one.
            var id = await _locationService.SaveAsync(location);
            await LoadLocationAsync(id);
            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Success);
        }
        catch (Exception e)
        {
            // Collects the messages of the whole inner exception chain, one per line.
            var sb = new StringBuilder();
            Exception? current = e;
            while (current != null)
            {
                sb.AppendLine(current.Message);
                current = current.InnerException;
            }
            _messageDialogService.ShowError("Erro: " + sb.ToString(), "Erro");
        }
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewLocation();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateLocation();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Any answer other than OK cancels the delete.
        var result = _messageDialogService.Show("Tem a certeza que quer apagar este local?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question);
        if (result != MessageDialogResult.OK)
        {
            return;
        }

        try
        {
            await _locationService.DeleteAsync(LocationModel.GetEntity());
            // After a delete the form resets to a blank record, and if the delete fails the
            // current record stays loaded.
            PrepareNewLocation();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Erro ao apagar local: " + ex.Message, "Apagar Local", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task First()
    {
        var location = await _locationService.GetFirstAsync();
        // Skips the reload when the first record is already the one shown.
        if (location == null || location.Id == LocationModel.Id)
        {
            return;
        }
        await LoadLocationAsync(location.Id!.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next needs a stored record as its anchor, so on an unsaved record it does nothing.
        if (!LocationModel.Id.HasValue)
        {
            return;
        }
        var location = await _locationService.GetNextAsync(LocationModel.Id!.Value);
        if (location == null || location.Id == LocationModel.Id)
        {
            return;
        }
        await LoadLocationAsync(location.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        // As with Next, an unsaved record has no position to move from.
        if (!LocationModel.Id.HasValue)
        {
            return;
        }
        var location = await _locationService.GetPreviousAsync(LocationModel.Id!.Value);
        if (location == null || location.Id == LocationModel.Id)
        {
            return;
        }
        await LoadLocationAsync(location.Id!.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        // Skips the reload when the last record is already the one shown.
        var location = await _locationService.GetLastAsync();
        if (location == null || location.Id == LocationModel.Id)
        {
            return;
        }
        await LoadLocationAsync(location.Id!.Value);
    }

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => LocationModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => LocationModel.Id != null;
}
