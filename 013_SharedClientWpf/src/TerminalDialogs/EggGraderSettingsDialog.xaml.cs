/*
 * Loads one egg grader by id, lets the user edit its settings, lane groups, laying houses and
 * mappings, and saves it back. The constructor resolves the services and starts InitializeAsync
 * without awaiting it. InitializeAsync runs RefreshDataAsync before LoadEggGraderAsync, because
 * RefreshDataAsync sets the hen-house location type that AddHenHouses needs. LoadEggGraderAsync
 * replaces EggGraderModel first, and the mapping refreshes then read it. Save copies the lane
 * selections into the model, validates it locally and then against the database, saves it, and
 * reloads the record.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Win32;
using Shared.Client.Wpf.BackofficeWindows;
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
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs;

[ObservableObject]
public partial class EggGraderSettingsDialog : TerminalDialog
{
    /// <summary>
    /// One entry per group of up to two tracks. RefreshTrackGroupLaneMappings rebuilds it from the
    /// model, and GetSelectedTrackGroupLaneMappings reads the user's lane ticks back from it on
    /// save.
    /// </summary>
    public ObservableCollection<TrackGroupLaneMappingViewModel> TrackGroupLaneMappings { get; } = new();

    private readonly IEggGraderService _eggGraderService;
    private readonly IEggGraderTypeService _eggGraderTypeService;
    private readonly IEggGraderProductionSystemMappingService _eggGraderProductionSystemMappingService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly ILocationService _locationService;
    private readonly ILocationTypeService _locationTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly EggGraderValidator _eggGraderValidator = new EggGraderValidator();
    /// <summary>
    /// Stays null until RefreshDataAsync finds the location type; while it is null, AddHenHouses
    /// does nothing.
    /// </summary>
    private LocationType? _henHouselocationType;

    [ObservableProperty]
    private ObservableCollection<EggGraderType> eggGraderTypes = new ObservableCollection<EggGraderType>();

    [ObservableProperty]
    private ObservableCollection<Location> locations = new ObservableCollection<Location>();

    [ObservableProperty]
    private EggGraderModel eggGraderModel = new EggGraderModel();

    [ObservableProperty]
    private ObservableCollection<EggGraderProductionSystemMappingModel> eggGraderProductionSystemMappings = new ObservableCollection<EggGraderProductionSystemMappingModel>();

    [ObservableProperty]
    private ObservableCollection<EggGraderProductMappingModel> eggGraderProductMappings = new ObservableCollection<EggGraderProductMappingModel>();

    /// <summary>
    /// Re-evaluates RemoveHenHouseCommand on every selection change, so the remove action is
    /// enabled only while a laying house is selected.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(RemoveHenHouseCommand))]
    private EggGraderLayingHouseModel? selectedLayingHouse;

    public EggGraderSettingsDialog(Guid eggGraderId)
    {
        InitializeComponent();
        // All XAML bindings resolve against the dialog itself, including the generated properties
        // and commands.
        DataContext = this;

        _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
        _eggGraderTypeService = ServiceLocator.GetRequiredService<IEggGraderTypeService>();
        _eggGraderProductionSystemMappingService = ServiceLocator.GetRequiredService<IEggGraderProductionSystemMappingService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _locationTypeService = ServiceLocator.GetRequiredService<ILocationTypeService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // The task is discarded, so the constructor returns before any data is loaded.
        // InitializeAsync catches its own exceptions so they do not go unobserved.
        _ = InitializeAsync(eggGraderId);
    }

    private async Task InitializeAsync(Guid eggGraderId)
    {
        try
        {
            await RefreshDataAsync();

            // This lookup without includes only checks that the record exists. LoadEggGraderAsync
            // then fetches it again with the edit includes and repeats the same check.
            var eggGrader = await _eggGraderService.FindByIdAsync(eggGraderId);
            if (eggGrader is null)
            {
                throw new Exception("Classificadora não encontrada");
            }

            await LoadEggGraderAsync(eggGraderId);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");

            // Any failure while loading, including a missing location type or product type,
            // reports a false DialogResult after the error message.
            DialogResult = false;
        }
    }

    public async Task RefreshDataAsync()
    {
        var locationTypes = await _locationTypeService.GetAllAsync();
        // First throws when no location type has this code, and InitializeAsync turns that
        // exception into the error message.
        _henHouselocationType = locationTypes.First(lt => lt.Code == "egg_production_site");

        // The two refreshes run concurrently; each one puts its collection updates on the UI
        // thread through the helper.
        await Task.WhenAll(
            RefreshEggGraderTypesAsync(),
            RefreshLocationsAsync()
        );
    }

    protected async Task RefreshEggGraderTypesAsync()
    {
        // The query and the Clear/Add sequence run inside the UI-thread delegate because the
        // collection is bound to the view.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var eggGraderTypes = await _eggGraderTypeService.GetAllAsync();
            EggGraderTypes.Clear();
            foreach (var eggGraderType in eggGraderTypes)
            {
                EggGraderTypes.Add(eggGraderType);
            }
        });
    }

    protected async Task RefreshLocationsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Load the root locations
            LocationFilter locationFilter = new LocationFilter { IsRoot = true };
            var locations = await _locationService.GetAllAsync(filter: locationFilter);
            Locations.Clear();
            foreach (var location in locations)
            {
                Locations.Add(location);
            }
            });
    }

    protected async Task LoadEggGraderAsync(Guid eggGraderId)
    {
        // EditIncludes controls which related data comes back with the grader, and EggGraderModel
        // is built from that data.
        var eggGrader = await _eggGraderService.FindByIdAsync(eggGraderId, EggGraderUtil.EditIncludes);
        if (eggGrader is null)
        {
            throw new Exception("Classificadora não encontrada");
        }

        // Must be assigned before the refreshes below, which read the model's Id, its product
        // mappings, NumTracks and NumEggGraderLanes.
        EggGraderModel = new EggGraderModel(eggGrader);
        await RefreshEggGraderProductionSystemMappingsAsync();
        await RefreshEggGraderProductMappingsAsync();
        // Passes the lane selections stored on the model so that the rebuilt groups show them
        // ticked again.
        RefreshTrackGroupLaneMappings(EggGraderModel.ZoneLaneMappingsTemp);
    }

    /// <summary>
    /// Groups with no ticked lane are left out. For example, group 1 with lanes 2 and 4 ticked and
    /// group 2 with none gives {1: [2, 4]}. Group numbers are assigned in sequence, so ToDictionary
    /// meets no duplicate keys.
    /// </summary>
    protected Dictionary<int, List<int>> GetSelectedTrackGroupLaneMappings()
    {
        return TrackGroupLaneMappings
            .Where(m => m.Lanes.Any(l => l.IsSelected))
            .ToDictionary(
                m => m.TrackGroup.TrackGroupNum,
                m => m.Lanes.Where(lane => lane.IsSelected)
                            .Select(lane => lane.Item)
                            .ToList()
            );
    }

    protected void RefreshTrackGroupLaneMappings(Dictionary<int, List<int>> selectedTrackGroupLaneMappings)
    {
        TrackGroupLaneMappings.Clear();

        // Example: NumTracks 5 gives group 1 = {1, 2}, group 2 = {3, 4} and group 3 = {5}.
        // NumTracks 0 or less gives no groups.
        int trackGroupNum = 1;
        // For each pair of consecutive tracks, create a group {track, track+1}
        for (int track = 1; track <= EggGraderModel.NumTracks; track += 2)
        {
            var trackGroupTrackNums = track + 1 <= EggGraderModel.NumTracks
                ? [track, track + 1]
                : new List<int> { track };

            var group = new TrackGroupViewModel(trackGroupNum, trackGroupTrackNums);
            // A group missing from the dictionary starts with no lanes ticked. Dictionary keys
            // above the last group built here are ignored.
            var selectedLaneNumbers = selectedTrackGroupLaneMappings.ContainsKey(trackGroupNum)
                ? selectedTrackGroupLaneMappings[trackGroupNum]
                : new List<int>();

            TrackGroupLaneMappings.Add(new TrackGroupLaneMappingViewModel(group, EggGraderModel.NumEggGraderLanes, selectedLaneNumbers));
            trackGroupNum++;
        }
    }

    protected async Task RefreshEggGraderProductionSystemMappingsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            EggGraderProductionSystemMappings.Clear();

            var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
            // A grader that has not been saved yet has no Id, so the list stays empty and every
            // production system gets an empty string id.
            List<EggGraderProductionSystemMapping> currentEggGraderProductionSystemMappings = [];
            if (EggGraderModel.Id is not null)
            {
                currentEggGraderProductionSystemMappings = await _eggGraderProductionSystemMappingService.GetByEggGraderIdAsync(EggGraderModel.Id.Value);
            }
            // Builds one row for each production system rather than for each existing mapping. The
            // row takes the string id of the first mapping for that system, or an empty string
            // when there is none.
            var eggGraderProductionSystemMappingModels = eggProductionSystems.Select(eps => new EggGraderProductionSystemMappingModel
            {
                EggProductionSystemId = eps.Id!.Value,
                EggProductionSystemName = eps.Name,
                EggGraderStringId = currentEggGraderProductionSystemMappings.FirstOrDefault(egpsm => egpsm.EggProductionSystemId == eps.Id)?.EggGraderStringId ?? string.Empty
            }).ToList();
            foreach (var eggGraderProductionSystemMappingModel in eggGraderProductionSystemMappingModels)
            {
                EggGraderProductionSystemMappings.Add(eggGraderProductionSystemMappingModel);
            }
        });
    }

    protected async Task RefreshEggGraderProductMappingsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            EggGraderProductMappings.Clear();

            // Load the egg grader product mappings
            ProductFilter productFilter = new ProductFilter();
            // First throws when no product type has this code. Only products of that type appear
            // in the mapping list.
            var productType = (await _productTypeService.GetAllAsync()).First(pt => pt.Code == "packagedegg");
            productFilter.ProductTypeIds = [productType.Id!.Value];
            var products = await _productService.GetAllAsync(filter: productFilter);

            // A product that already has a mapping on the model reuses that mapping object. Every
            // other product gets a new row with no grader product, and such rows are dropped on
            // save.
            var eggGraderProductMappingsModels = products.Select(p => EggGraderModel.EggGraderProductMappings?.FirstOrDefault(egpm => egpm.ProductId == p.Id) ?? new EggGraderProductMappingModel
            {
                Product = p,
                EggGraderProduct = null,
            }).ToList();
            foreach (var eggGraderProductMappingModel in eggGraderProductMappingsModels)
            {
                EggGraderProductMappings.Add(eggGraderProductMappingModel);
            }
        });
    }

    [RelayCommand]
    private void EggGraderProductSearch(EggGraderProductMappingModel eggGraderProductMappingModel)
    {
        if (eggGraderProductMappingModel is null)
        {
            return;
        }

        EggGraderProductSearchDialog eggGraderProductSearchDialog = new EggGraderProductSearchDialog(null);
        // Closing or cancelling the search dialog leaves the mapping unchanged.
        if (eggGraderProductSearchDialog.ShowDialog() is null or false)
        {
            return;
        }

        if (eggGraderProductSearchDialog.Result is null)
        {
            return;
        }

        // This selection is saved only when Save runs, because Save keeps the mappings whose
        // EggGraderProduct is not null.
        eggGraderProductMappingModel.EggGraderProduct = eggGraderProductSearchDialog.Result;
    }

    [RelayCommand]
    private void EggGraderProductClear(EggGraderProductMappingModel eggGraderProductMappingModel)
    {
        if (eggGraderProductMappingModel is null)
        {
            return;
        }

        // Clearing the grader product leaves the row out of the next save, because Save skips rows
        // without one.
        eggGraderProductMappingModel.EggGraderProduct = null;
    }

    [RelayCommand]
    private void AddHenHouses()
    {
        if (_henHouselocationType is null)
        {
            return;
        }

        // Laying houses already on the grader are excluded from the picker. The Value access
        // expects every laying house to carry a LocationId.
        var excludedIds = EggGraderModel.LayingHouses.Select(lh => lh.LocationId!.Value).ToList();

        var locationMultiSelectWindow = new LocationMultiSelectWindow(new LocationFilter
        {
            TypeId = _henHouselocationType.Id,
            ExcludedIds = excludedIds
        });
        var result = locationMultiSelectWindow.ShowDialog();
        if (result is null || !result.Value)
        {
            return;
        }

        if (locationMultiSelectWindow.Result is null || locationMultiSelectWindow.Result.Count == 0)
        {
            return;
        }

        foreach (var location in locationMultiSelectWindow.Result)
        {
            // Matches by location id, so picking a location that is already listed does not add a
            // second entry.
            var eggGraderLayingHouseExists = EggGraderModel.LayingHouses.Any(lh => lh.LocationId == location.Id);
            if (!eggGraderLayingHouseExists)
            {
                var eggGraderLayingHouse = new EggGraderLayingHouse
                {
                    LocationId = location.Id,
                    Location = location
                };
                EggGraderModel.LayingHouses.Add(new EggGraderLayingHouseModel(eggGraderLayingHouse));
            }
        }
    }

    [RelayCommand(CanExecute = nameof(CanRemoveHenHouse))]
    private void RemoveHenHouse()
    {
        if (SelectedLayingHouse is null)
        {
            return;
        }

        // Changes only the model's collection; nothing is persisted until Save.
        EggGraderModel.LayingHouses.Remove(SelectedLayingHouse);
    }

    private bool CanRemoveHenHouse()
    {
        // Feeds the CanExecute of RemoveHenHouseCommand and is re-checked on every
        // SelectedLayingHouse change.
        return SelectedLayingHouse is not null;
    }

    private bool Validate(EggGrader eggGrader)
    {
        var validationResult = _eggGraderValidator.Validate(eggGrader);
        if (!validationResult.IsValid)
        {
            // Shows the validator's reason text and stops the save before any database lookup.
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase(EggGrader eggGrader)
    {
        var eggGraderDatabase = await _eggGraderService.FindByCodeAsync(eggGrader.Code);
        // A record with the same code is accepted only when it is this same grader. For a new
        // grader the Id is null, so any existing record with that code blocks the save.
        if (eggGraderDatabase is not null && eggGraderDatabase.Id != eggGrader.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        return true;
    }

    [RelayCommand]
    private async Task Save()
    {
        // Must run before GetEntity so that the entity carries the current lane selections. The
        // product mappings are then taken from the dialog's rows rather than from the entity.
        EggGraderModel.ZoneLaneMappingsTemp = GetSelectedTrackGroupLaneMappings();

        var eggGrader = EggGraderModel.GetEntity();
        if (!Validate(eggGrader))
        {
            return;
        }
        // Runs only after local validation passes, so an invalid code never reaches the database
        // lookup.
        if (!await ValidateDatabase(eggGrader))
        {
            return;
        }

        // Add the product mappings
        eggGrader.EggGraderProductMappings = EggGraderProductMappings
            .Where(egpm => egpm.EggGraderProduct is not null)
            .Select(egpm => egpm.GetEntity())
            .ToList();

        // Chosen before saving, because a null Id here means the record is new, while the save
        // returns the id to use from now on.
        var message = eggGrader.Id is null
            ? "Registo Criado!"
            : "Registo Atualizado!";

        try
        {
            var eggGraderId = await _eggGraderService.SaveAsync(eggGrader);
            // Reloading replaces the model with the saved state, so after a create the next save
            // carries the new Id and becomes an update. An exception thrown during the reload is
            // caught below and reported as a save error.
            await LoadEggGraderAsync(eggGraderId);
            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            // Walks the chain of inner exceptions and adds one line per message. An outer
            // exception with one inner exception gives two lines.
            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }
            _messageDialogService.ShowError("Erro: " + sb, "Erro");
        }
    }

    [RelayCommand]
    private void Cancel()
    {
        // Ends the dialog with a false result; nothing edited here is saved.
        DialogResult = false;
    }

    [RelayCommand]
    private void BrowseExport()
    {
        // A cancelled folder picker returns null, so the export path is kept.
        var path = Browse(EggGraderModel.ExportPath);
        if (path is null)
        {
            return;
        }

        EggGraderModel.ExportPath = path;
    }

    [RelayCommand]
    private void BrowseImport()
    {
        // Same pattern as the export browse: the import path changes only when a folder is picked.
        var path = Browse(EggGraderModel.ImportPath);
        if (path is null)
        {
            return;
        }

        EggGraderModel.ImportPath = path;
    }

    /// <summary>
    /// Both browse commands use this method. It returns the chosen folder, or null when the picker
    /// is not confirmed.
    /// </summary>
    private string? Browse(string? path)
    {
        var initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        // The current path is used as the starting folder only when it is not blank and the
        // directory exists; otherwise the MyComputer folder path is used.
        if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
        {
            initialDirectory = path;
        }

        var dialog = new OpenFolderDialog
        {
            Title = "Selecione a pasta",
            InitialDirectory = initialDirectory
        };

        // ShowDialog returns a nullable bool, so only an explicit true counts as confirmed.
        if (dialog.ShowDialog() == true)
        {
            return dialog.FolderName;
        }

        return null;
    }
}
