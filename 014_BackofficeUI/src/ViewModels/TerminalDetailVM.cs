/*
 * View model for a screen that creates and edits terminals. It loads lookup lists from services:
 * locations, series, templates, types, egg graders, terminal printers, report files, document
 * types and trade lot code algorithms. It then either prepares a blank terminal or loads an
 * existing one, swapping the terminal's references for the matching instances in those lists so
 * that bound selectors show them. Each Refresh method fetches its data first. Then, on the UI
 * thread, it refills its collection in place and re-selects the previous item by Id. Entity change
 * events trigger those refreshes again, and changes to the terminal's type, template or location
 * re-raise the derived flags and re-filter dependent lists. Save runs field validation, then
 * database uniqueness checks, copies the chosen printers into the entity, persists it and reloads
 * it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Win32;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Registries;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Backoffice.UI.Enums;
using Shared.Client.Managers;
using Shared.Client.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Reporting.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using System;

namespace Backoffice.UI.ViewModels;

public partial class TerminalDetailVM : ViewModelBase
{
    /// <summary>
    /// Built directly rather than taken from the service locator; RefreshTradeLotCodeAlgorithms
    /// reads it synchronously.
    /// </summary>
    private readonly TradeLotCodeAlgorithmRegistry _tradeLotCodeAlgorithmRegistry = new TradeLotCodeAlgorithmRegistry();

    /// <summary>
    /// Each service below is resolved once per instance, in field initializers that run before the
    /// constructor body.
    /// </summary>
    private readonly IDocumentTypeService _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
    private readonly IEggGraderService _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
    private readonly IEntityEventStore _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
    private readonly ILocationService _locationService = ServiceLocator.GetRequiredService<ILocationService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IPrintingService _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
    private readonly IReportFileService _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
    private readonly ISeriesService _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
    private readonly SessionManager _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
    private readonly ITerminalPrinterService _terminalPrinterService = ServiceLocator.GetRequiredService<ITerminalPrinterService>();
    private readonly ITerminalService _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
    private readonly ITerminalTemplateService _terminalTemplateService = ServiceLocator.GetRequiredService<ITerminalTemplateService>();
    private readonly ITerminalTypeService _terminalTypeService = ServiceLocator.GetRequiredService<ITerminalTypeService>();


    /// <summary>
    /// All active document types, filled by RefreshDocumentTypes; PrepareNewTerminal creates one
    /// rule per entry, and LoadTerminalAsync rebuilds rules from it for every type code except
    /// handheld.
    /// </summary>
    List<DocumentType> _documentTypes = [];
    /// <summary>
    /// Subset of the active document types flagged IsAvailableInFixedTerminal, rebuilt together
    /// with _documentTypes.
    /// </summary>
    List<DocumentType> _fixedDocumentTypes = [];
    /// <summary>
    /// Subset flagged IsAvailableInMobileTerminal; LoadTerminalAsync uses it instead of the full
    /// list when the terminal type code is handheld.
    /// </summary>
    List<DocumentType> _mobileDocumentTypes = [];

    public Window Window { get; set; }

    /// <summary>
    /// Raised by Cancel with no arguments; the subscriber decides how the screen closes.
    /// </summary>
    public event Action? RequestClose;

    /// <summary>
    /// The terminal being edited. Assigning a new instance re-evaluates Duplicate and Delete, whose
    /// CanExecute read its Id. Through OnTerminalModelChanged, it also moves the PropertyChanged
    /// subscription to the new instance and raises the derived flags.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private TerminalModel terminalModel = new();

    /// <summary>
    /// Candidate locations for the terminal itself, grouped by parent in the constructor and
    /// filtered by terminal type in RefreshLocations.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<Location> locations = [];

    [ObservableProperty]
    private List<Series> series = [];

    /// <summary>
    /// Grouped view over TerminalPrinters, created in the constructor so printers are listed under
    /// the name of the terminal they belong to.
    /// </summary>
    [ObservableProperty]
    private CollectionViewSource terminalPrintersView;
    /// <summary>
    /// This and the next three selections are not stored on TerminalModel. Save copies each
    /// non-null one into the entity as a terminal id plus printer name, and LoadTerminalAsync finds
    /// them again by that same pair.
    /// </summary>
    [ObservableProperty]
    private TerminalPrinter selectedDocumentTerminalPrinter;
    [ObservableProperty]
    private TerminalPrinter selectedPalletLabelTerminalPrinter;
    [ObservableProperty]
    private TerminalPrinter selectedExpPalletLabelTerminalPrinter;
    [ObservableProperty]
    private TerminalPrinter selectedPackagingLabelTerminalPrinter;

    [ObservableProperty]
    private List<TerminalTemplate> terminalTemplates = [];

    [ObservableProperty]
    private List<TerminalType> terminalTypes = [];

    [ObservableProperty]
    public ObservableCollection<string> printers = [];



    /// <summary>
    /// Report files of type documents; refreshing replaces the whole list and restores no
    /// selection.
    /// </summary>
    [ObservableProperty]
    public ObservableCollection<ReportFile> documentReports = [];

    [ObservableProperty]
    public ObservableCollection<ReportFile> palletLabelReports = [];

    [ObservableProperty]
    public ObservableCollection<ReportFile> packagingLabelReports = [];


    [ObservableProperty]
    private ObservableCollection<TerminalPrinter> terminalPrinters = [];

    [ObservableProperty]
    private ObservableCollection<EggGrader> eggGraders = [];

    [ObservableProperty]
    private ObservableCollection<Location> componentLocations = [];

    [ObservableProperty]
    private ObservableCollection<Location> finishedProductLocations = [];

    /// <summary>
    /// Filled from the local registry; the model keeps only the chosen algorithm's Key string, not
    /// the object.
    /// </summary>
    [ObservableProperty]
    public ObservableCollection<ITradeLotCodeAlgorithm> tradeLotCodeAlgorithms = [];


    /// <summary>
    /// False for a new or duplicated terminal; LoadTerminalAsync sets it to true once a stored
    /// terminal is bound.
    /// </summary>
    [ObservableProperty]
    private bool isEditMode = false;

    /// <summary>
    /// Indica se o terminal que está a ser editado é o terminal da sessão actual.
    /// </summary>
    public bool IsOwnTerminal => TerminalModel?.Id == _sessionManager?.TerminalId;

    /// <summary>
    /// True only for a fixed terminal whose template has at least one screen whose code is in
    /// TerminalScreen.ProductionCodes. A missing type, template or screen list makes the
    /// null-propagated Any yield null, and the "is true" test turns that into false.
    /// </summary>
    public bool IsProductionTerminal => TerminalModel.TerminalType?.Code == "fixed" && TerminalModel.TerminalTemplate?.TerminalTemplateScreens?.Any(tts => tts.TerminalScreen is not null && TerminalScreen.ProductionCodes.Contains(tts.TerminalScreen.Code)) is true;
    /// <summary>
    /// Same test against ProductionMainCodes; this flag adds the algorithm and warehouse
    /// requirements in Validate and the grader uniqueness check in ValidateDatabase.
    /// </summary>
    public bool IsMainProductionTerminal => TerminalModel.TerminalType?.Code == "fixed" && TerminalModel.TerminalTemplate?.TerminalTemplateScreens?.Any(tts => tts.TerminalScreen is not null && TerminalScreen.ProductionMainCodes.Contains(tts.TerminalScreen.Code)) is true;
    /// <summary>
    /// Same test against ProductionSatelliteCodes.
    /// </summary>
    public bool IsSatelliteProductionTerminal => TerminalModel.TerminalType?.Code == "fixed" && TerminalModel.TerminalTemplate?.TerminalTemplateScreens?.Any(tts => tts.TerminalScreen is not null && TerminalScreen.ProductionSatelliteCodes.Contains(tts.TerminalScreen.Code)) is true;
    /// <summary>
    /// Also true when no type is set, because a null code never equals printServer.
    /// </summary>
    public bool ShowPrintSettings => TerminalModel.TerminalType?.Code != "printServer";


    /// <summary>
    /// Only records the id; loading waits for InitializeAsync, where a null id means a new
    /// terminal.
    /// </summary>
    public TerminalDetailVM(Guid? terminalId = null)
    {
        // A location change reloads all three location lists, since each is filled from the
        // location service; the other handlers each reload the single list that depends on the
        // changed entity type.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Location, Guid>>(evt =>
        {
            RefreshLocations();
            RefreshComponentLocations();
            RefreshFinishedProductLocations();
        });
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Series, Guid>>(evt => RefreshSeries());
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<TerminalTemplate, Guid>>(evt => RefreshTerminalTemplates());
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<TerminalType, Guid>>(evt => RefreshTerminalTypes());
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<EggGrader, Guid>>(evt => RefreshEggGraders());

        // Source is the TerminalPrinters instance itself, so later Clear and Add calls on it show
        // up in the grouped view; assigning a different collection to the property would leave the
        // view on the old one.
        TerminalPrintersView = new CollectionViewSource();
        TerminalPrintersView.GroupDescriptions.Add(new PropertyGroupDescription("Terminal.Name"));
        TerminalPrintersView.Source = TerminalPrinters;

        // Grouping is attached to the default view of the current Locations instance, which is why
        // the refresh methods clear and refill the collection instead of assigning a new one.
        CollectionViewSource.GetDefaultView(Locations).GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));

        // Graders are grouped by their packing centre location, matched by entity Id.
        CollectionViewSource.GetDefaultView(EggGraders).GroupDescriptions.Add(new EntityByIdGroupDescription<EggGrader, Location>(eg => eg.PackingCenterLocation));
        _terminalId = terminalId;
    }
    /// <summary>
    /// Holds the constructor's terminal id until InitializeAsync reads it.
    /// </summary>
    Guid? _terminalId;
    protected override async Task InitializeAsync()
    {
        // The id is cleared after reading, so a later InitializeAsync call prepares a new terminal
        // instead of reloading the same one.
        var terminalId = _terminalId;
        _terminalId = null;
        try
        {
            // Lists must be filled before the terminal is set up, because PrepareNewTerminal and
            // LoadTerminalAsync look up types, document types, locations and printers in them.
            await RefreshData();

            if (terminalId is null)
                PrepareNewTerminal();
            else
                await LoadTerminalAsync(terminalId.Value);

            // Repeated because RefreshLocations builds its filter from the terminal type and
            // production flag, which were still unknown while RefreshData ran.
            await RefreshLocations();
        }
        catch (Exception ex)
        {
            // Any failure, including the not-found exception from LoadTerminalAsync, is shown as a
            // message; the screen keeps whatever state was reached.
            _messageDialogService.Show(ex.Message);
        }
    }

    protected async Task RefreshData()
    {
        // Started together. Each writes its own collection or model property, so they do not
        // overwrite one another, and awaiting WhenAll rethrows if any one fails.
        await Task.WhenAll(
            RefreshDocumentTypes(),
            RefreshComponentLocations(),
            RefreshLocations(),
            RefreshFinishedProductLocations(),
            RefreshEggGraders(),
            RefreshPrinters(),
            RefreshSeries(),
            RefreshTerminalPrinters(),
            RefreshTerminalTemplates(),
            RefreshTerminalTypes(),
            RefreshTradeLotCodeAlgorithms(),
            RefreshLabelReports(),
            RefreshDocumentReports()
            );
    }

    protected async Task RefreshDocumentTypes()
    {
        // Only active types are loaded, so LoadTerminalAsync drops stored rules for inactive types
        // when it rebuilds the rule list.
        var filter = new DocumentTypeFilter
        {
            IsActive = true
        };
        var documentTypes = await _documentTypeService.GetAllAsync(filter: filter);
        _documentTypes = documentTypes;
        _fixedDocumentTypes = _documentTypes.Where(x => x.IsAvailableInFixedTerminal).ToList();
        _mobileDocumentTypes = _documentTypes.Where(x => x.IsAvailableInMobileTerminal).ToList();
    }

    protected async Task RefreshLocations()
    {
        // Base filter: active, non-root locations, excluding egg production sites.
        var filter = new LocationFilter
        {
            IsRoot = false,
            IsActive = true,
            ExcludedTypeIds = [Shared.Common.Entities.LocationType.EggProductionSiteId]
        };

        // Handheld terminals choose among root locations instead of child ones.
        if (TerminalModel.TerminalType?.Code == "handheld")
        {
            filter.IsRoot = true;
        }

        // Egg house terminals are limited to locations inside an egg house that hold stock.
        if (TerminalModel.TerminalType?.Code == "eggHouse")
        {
            filter.InEggHouse = true;
            filter.HasStock = true;
        }

        // Production terminals may only be placed at packing centre locations.
        if (TerminalModel.TerminalType?.Code == "fixed" && IsProductionTerminal)
        {
            filter.TypeId = Shared.Common.Entities.LocationType.PackingCentreId;
        }

        // Parent is included because the default view of Locations groups by it.
        var locations = await _locationService.GetAllAsync(filter: filter, includes: ["Parent"]);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The selection is captured by Id before clearing, then replaced by the new instance
            // with that Id. If the location is no longer in the filtered list, the model's
            // Location becomes null. Example: switching the type from fixed to handheld changes
            // the list to root locations, so a previously chosen child location is cleared.
            var selectedLocationId = TerminalModel.Location?.Id;
            Locations.Clear();
            foreach (var item in locations)
                Locations.Add(item);
            TerminalModel.Location = selectedLocationId is null ? null : Locations.FirstOrDefault(u => u.Id == selectedLocationId);
        });
    }

    protected async Task RefreshComponentLocations()
    {
        // No filter is passed here, unlike RefreshLocations, so this list does not depend on
        // terminal type.
        var locations = await _locationService.GetAllAsync();
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Same capture-by-Id and re-select step as RefreshLocations, applied to the component
            // warehouse.
            var selectedComponentLocationId = TerminalModel.ComponentLocation?.Id;
            ComponentLocations.Clear();
            foreach (var item in locations)
                ComponentLocations.Add(item);
            TerminalModel.ComponentLocation = selectedComponentLocationId is null ? null : ComponentLocations.FirstOrDefault(u => u.Id == selectedComponentLocationId);
        });
    }

    protected async Task RefreshFinishedProductLocations()
    {
        // Same query as RefreshComponentLocations, loaded into a separate collection so the two
        // warehouse selectors are bound to different lists.
        var locations = await _locationService.GetAllAsync();
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedFinishedLocationId = TerminalModel.FinishedProductLocation?.Id;
            FinishedProductLocations.Clear();
            foreach (var item in locations)
                FinishedProductLocations.Add(item);
            TerminalModel.FinishedProductLocation = selectedFinishedLocationId is null ? null : FinishedProductLocations.FirstOrDefault(u => u.Id == selectedFinishedLocationId);
        });
    }

    protected async Task RefreshSeries()
    {
        var series = await _seriesService.GetAllAsync();
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedSeriesId = TerminalModel.Series?.Id;
            Series.Clear();
            foreach (var item in series)
                Series.Add(item);
            TerminalModel.Series = selectedSeriesId is null ? null : Series.FirstOrDefault(u => u.Id == selectedSeriesId);
        });
    }

    protected async Task RefreshTerminalPrinters()
    {
        // Terminal is included because the printers view groups on Terminal.Name.
        var includes = new string[] { "Terminal" };

        var terminalPrinters = await _terminalPrinterService.GetAllAsync(includes);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // All four selections are captured by Id and restored from the new list; a printer
            // that no longer exists leaves its selection null, and Save then skips that printer.
            var selectedDocumentTerminalPrinterId = SelectedDocumentTerminalPrinter?.Id;
            var selectedPalletLabelTerminalPrinterId = SelectedPalletLabelTerminalPrinter?.Id;
            var selectedExpPalletLabelTerminalPrinterId = SelectedExpPalletLabelTerminalPrinter?.Id;
            var selectedPackagingLabelTerminalPrinterId = SelectedPackagingLabelTerminalPrinter?.Id;
            TerminalPrinters.Clear();
            foreach (var item in terminalPrinters)
                TerminalPrinters.Add(item);
            SelectedDocumentTerminalPrinter = selectedDocumentTerminalPrinterId is null ? null : TerminalPrinters.FirstOrDefault(u => u.Id == selectedDocumentTerminalPrinterId);
            SelectedPalletLabelTerminalPrinter = selectedPalletLabelTerminalPrinterId is null ? null : TerminalPrinters.FirstOrDefault(u => u.Id == selectedPalletLabelTerminalPrinterId);
            SelectedExpPalletLabelTerminalPrinter = selectedExpPalletLabelTerminalPrinterId is null ? null : TerminalPrinters.FirstOrDefault(u => u.Id == selectedExpPalletLabelTerminalPrinterId);
            SelectedPackagingLabelTerminalPrinter = selectedPackagingLabelTerminalPrinterId is null ? null : TerminalPrinters.FirstOrDefault(u => u.Id == selectedPackagingLabelTerminalPrinterId);
        });
    }

    protected async Task RefreshTerminalTemplates()
    {
        // Template screens and their TerminalScreen are included because the production flags read
        // each screen's Code.
        var includes = new string[] { "TerminalTemplateScreens", "TerminalTemplateScreens.TerminalScreen" };
        var terminalTemplates = await _terminalTemplateService.GetAllAsync(includes);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedTerminalTemplateId = TerminalModel.TerminalTemplate?.Id;
            TerminalTemplates.Clear();
            foreach (var item in terminalTemplates)
                TerminalTemplates.Add(item);
            TerminalModel.TerminalTemplate = selectedTerminalTemplateId is null ? null : TerminalTemplates.FirstOrDefault(u => u.Id == selectedTerminalTemplateId);
        });
    }

    protected async Task RefreshTerminalTypes()
    {
        var terminalTypes = await _terminalTypeService.GetAllAsync();
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedTerminalTypeId = TerminalModel.TerminalType?.Id;
            TerminalTypes.Clear();
            foreach (var item in terminalTypes)
                TerminalTypes.Add(item);
            TerminalModel.TerminalType = selectedTerminalTypeId is null ? null : TerminalTypes.FirstOrDefault(u => u.Id == selectedTerminalTypeId);
        });
    }

    protected async Task RefreshTradeLotCodeAlgorithms()
    {
        // Read synchronously from the registry; the await only covers the switch to the UI thread.
        var algorithms = _tradeLotCodeAlgorithmRegistry.GetAll();
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedAlgorithmKey = TerminalModel.TradeLotCodeAlgorithmKey;
            TradeLotCodeAlgorithms.Clear();
            foreach (var item in algorithms)
                TradeLotCodeAlgorithms.Add(item);
            // The key is kept only if a registered algorithm has it; a blank or unknown key
            // becomes the empty string, which Validate rejects for main production terminals.
            TerminalModel.TradeLotCodeAlgorithmKey = !string.IsNullOrWhiteSpace(selectedAlgorithmKey) ? TradeLotCodeAlgorithms.FirstOrDefault(u => u.Key == selectedAlgorithmKey)?.Key ?? string.Empty : string.Empty;
        });
    }

    protected async Task RefreshLabelReports()
    {
        // The two queries run one after the other, and both lists are replaced in the same
        // UI-thread call.
        var palletLabelReports = await _reportFileService.GetByTypeIdAsync("palletlabels");
        var packagingLabelReports = await _reportFileService.GetByTypeIdAsync("packaginglabels");
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            PalletLabelReports.Clear();
            foreach (var item in palletLabelReports)
                PalletLabelReports.Add(item);
            PackagingLabelReports.Clear();
            foreach (var item in packagingLabelReports)
                PackagingLabelReports.Add(item);
        });
    }

    protected async Task RefreshDocumentReports()
    {
        var documentReports = await _reportFileService.GetByTypeIdAsync("documents");
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DocumentReports.Clear();
            foreach (var item in documentReports)
                DocumentReports.Add(item);
        });
    }

    protected async Task RefreshEggGraders()
    {
        // For a non-production terminal or one with no location, the filter stays empty. A
        // production terminal with a location only gets graders of that packing centre. A grader
        // outside the new list is cleared by the re-select step below.
        var filter = new EggGraderFilter();
        if (IsProductionTerminal && TerminalModel.Location is not null)
        {
            // The null-forgiving operator only silences the compiler; .Value throws if the
            // location has no Id.
            filter.PackingCenterLocationIds = [TerminalModel.Location.Id!.Value];
        }

        var eggGraders = await _eggGraderService.GetAllAsync(filter: filter, includes: ["PackingCenterLocation"]);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Capture by Id and re-select, so a location change keeps the grader only if it
            // belongs to the new packing centre.
            var selectedEggGraderId = TerminalModel.EggGrader?.Id;
            EggGraders.Clear();
            foreach (var item in eggGraders)
                EggGraders.Add(item);
            TerminalModel.EggGrader = selectedEggGraderId is null ? null : EggGraders.FirstOrDefault(eg => eg.Id == selectedEggGraderId);
        });
    }

    protected async Task RefreshPrinters()
    {
        _printingService.GetPrinters();

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            List<string> printers = [];
            Printers.Clear();
            foreach (var item in printers)
                Printers.Add(item);
        });
    }

    /// <summary>
    /// Builds a blank, active terminal typed as fixed, or with no type if none has that code. It
    /// adds one document template rule per active document type.
    /// </summary>
    protected void PrepareNewTerminal()
    {
        var terminalModel = new TerminalModel
        {
            IsActive = true,
            TerminalType = TerminalTypes.FirstOrDefault(tt => tt.Code == "fixed")
        };
        foreach (var documentType in _documentTypes)
        {
            if (terminalModel.TerminalDocumentTemplateRules.FirstOrDefault(x => x.Id == documentType.Id) is null)
                terminalModel.TerminalDocumentTemplateRules.Add(new()
                {
                    DocumentType = documentType
                });
        }
        // Assigned after the rules are added, so OnTerminalModelChanged fires once with the
        // complete model and disposes the previous one.
        TerminalModel = terminalModel;
        // Printer selections live outside the model, so they are reset here; otherwise Save would
        // copy the previous terminal's printers onto the new one.
        SelectedDocumentTerminalPrinter = null;
        SelectedPalletLabelTerminalPrinter = null;
        SelectedExpPalletLabelTerminalPrinter = null;
        SelectedPackagingLabelTerminalPrinter = null;
        IsEditMode = false;
    }

    [RelayCommand]
    private void BrowseFreedotFolder()
    {
        // With no model the command does nothing; a cancelled dialog also leaves FreedotFolder
        // unchanged.
        if (TerminalModel is null) return;

        var folder = Browse(TerminalModel.FreedotFolder);
        if (string.IsNullOrEmpty(folder)) return;

        TerminalModel.FreedotFolder = folder;
    }        


    protected void DuplicateTerminal()
    {
        // Copies the current terminal into a new unsaved model. A null Id makes Save create a
        // record and disables Duplicate and Delete. A blank Code makes Validate demand a new one,
        // and the name gets the suffix " (copia)". Printer selections are not reset, so the copy
        // is saved with the same printers.
        var terminal = TerminalModel.GetEntity();
        terminal.Id = null;
        terminal.Code = string.Empty;
        terminal.Name += " (copia)";
        TerminalModel = new TerminalModel(terminal);
        IsEditMode = false;
    }

    private async Task LoadTerminalAsync(Guid terminalId)
    {
        // Loads with TerminalUtil.EditIncludes and throws when the service returns null.
        var terminal = await _terminalService.FindByIdAsync(terminalId, TerminalUtil.EditIncludes) ?? throw new Exception("Terminal não encontrado");
        var terminalModel = new TerminalModel(terminal);

        // Each reference is replaced by the instance with the same Id from the bound list, so
        // selectors show it; a lookup that finds nothing sets the reference to null.
        if (terminalModel.EggGraderId is not null)
        {
            terminalModel.EggGrader = EggGraders.FirstOrDefault(l => l.Id == terminalModel.EggGraderId);
        }
        if (terminalModel.ComponentLocationId is not null)
        {
            terminalModel.ComponentLocation = ComponentLocations.FirstOrDefault(l => l.Id == terminalModel.ComponentLocationId);
        }
        if (terminalModel.FinishedProductLocationId is not null)
        {
            terminalModel.FinishedProductLocation = FinishedProductLocations.FirstOrDefault(l => l.Id == terminalModel.FinishedProductLocationId);
        }
        if (terminalModel.LocationId is not null)
        {
            // Location alone falls back to the loaded object when it is absent from the
            // type-filtered Locations list, so the stored location is not lost.
            terminalModel.Location = Locations.FirstOrDefault(l => l.Id == terminalModel.LocationId) ?? terminalModel.Location;
        }
        if (terminalModel.SeriesId is not null)
        {
            terminalModel.Series = Series.FirstOrDefault(s => s.Id == terminalModel.SeriesId);
        }
        if (terminalModel.TerminalTemplateId is not null)
        {
            terminalModel.TerminalTemplate = TerminalTemplates.FirstOrDefault(tt => tt.Id == terminalModel.TerminalTemplateId);
        }
        if (terminalModel.TerminalTypeId is not null)
        {
            terminalModel.TerminalType = TerminalTypes.FirstOrDefault(tt => tt.Id == terminalModel.TerminalTypeId);
        }

        // Printers are matched by terminal id plus name, because that pair is what the terminal
        // stores. Each selection is reset first, so a printer from the previously shown terminal
        // never carries over.
        SelectedPalletLabelTerminalPrinter = null;
        if (terminalModel.PalletLabelPrinterTerminalId is not null && !string.IsNullOrWhiteSpace(terminalModel.PalletLabelPrinter))
        {
            SelectedPalletLabelTerminalPrinter = TerminalPrinters.FirstOrDefault(tp => tp.TerminalId == terminalModel.PalletLabelPrinterTerminalId && tp.Name == terminalModel.PalletLabelPrinter);
        }
        SelectedExpPalletLabelTerminalPrinter = null;
        if (terminalModel.ExpPalletLabelPrinterTerminalId is not null && !string.IsNullOrWhiteSpace(terminalModel.ExpPalletLabelPrinter))
        {
            SelectedExpPalletLabelTerminalPrinter = TerminalPrinters.FirstOrDefault(tp => tp.TerminalId == terminalModel.ExpPalletLabelPrinterTerminalId && tp.Name == terminalModel.ExpPalletLabelPrinter);
        }
        SelectedPackagingLabelTerminalPrinter = null;
        if (terminalModel.PackagingLabelPrinterTerminalId is not null && !string.IsNullOrWhiteSpace(terminalModel.PackagingLabelPrinter))
        {
            SelectedPackagingLabelTerminalPrinter = TerminalPrinters.FirstOrDefault(tp => tp.TerminalId == terminalModel.PackagingLabelPrinterTerminalId && tp.Name == terminalModel.PackagingLabelPrinter);
        }

        // Handheld terminals only get rules for mobile document types; every other type code uses
        // all active types.
        var documentTypes = _documentTypes;
        if (terminalModel.TerminalType.Code == "handheld")
        {
            documentTypes = _mobileDocumentTypes;
        }

        // Stored rules are copied out, then the collection is rebuilt in document type order, each
        // type reusing its stored rule or getting a new one. Example: with active types A, B, C
        // and stored rules for A and D, the result is A (stored), B (new), C (new), and D is
        // dropped.
        var documentTemplateRules = terminalModel.TerminalDocumentTemplateRules.ToList();
        terminalModel.TerminalDocumentTemplateRules.Clear();
        foreach (var documentType in documentTypes)
        {
            var rule = documentTemplateRules
                .FirstOrDefault(x => x.DocumentTypeId == documentType.Id) ?? new();
            rule.DocumentType = documentType;
            // A rule's printer is resolved the same way as the label printers, by terminal id and
            // printer name.
            if (rule.PrinterTerminalId is not null && !string.IsNullOrWhiteSpace(rule.Printer))
            {
                rule.TerminalPrinter = TerminalPrinters.FirstOrDefault(tp => tp.TerminalId == rule.PrinterTerminalId && tp.Name == rule.Printer);
            }
            terminalModel.TerminalDocumentTemplateRules.Add(rule);
        }

        // Assigned only after all references and rules are bound, so the change notifications fire
        // once for a complete model.
        TerminalModel = terminalModel;

        IsEditMode = true;
    }

    /// <summary>
    /// Hook generated for the TerminalModel property. It moves the PropertyChanged subscription
    /// from the old model to the new one and disposes the old model, so a model must not be reused
    /// after it is replaced. It then raises every flag computed from the model.
    /// </summary>
    partial void OnTerminalModelChanged(TerminalModel? oldValue, TerminalModel newValue)
    {
        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= TerminalModel_PropertyChanged;
            oldValue?.Dispose();
        }

        if (newValue is not null)
        {
            newValue.PropertyChanged += TerminalModel_PropertyChanged;
        }

        OnPropertyChanged(nameof(IsProductionTerminal));
        OnPropertyChanged(nameof(IsMainProductionTerminal));
        OnPropertyChanged(nameof(IsSatelliteProductionTerminal));
        OnPropertyChanged(nameof(IsOwnTerminal));
        OnPropertyChanged(nameof(ShowPrintSettings));
    }

    /// <summary>
    /// Forwards model changes to what depends on them: template changes affect the production
    /// flags; type changes affect those flags, ShowPrintSettings and the location filter; location
    /// changes affect the grader filter. The reload tasks are started without being awaited.
    /// </summary>
    private void TerminalModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is "TerminalTemplate")
        {
            OnPropertyChanged(nameof(IsProductionTerminal));
            OnPropertyChanged(nameof(IsMainProductionTerminal));
            OnPropertyChanged(nameof(IsSatelliteProductionTerminal));
        }
        else if (e.PropertyName is "TerminalType")
        {
            OnPropertyChanged(nameof(ShowPrintSettings));
            OnPropertyChanged(nameof(IsProductionTerminal));
            OnPropertyChanged(nameof(IsMainProductionTerminal));
            OnPropertyChanged(nameof(IsSatelliteProductionTerminal));
            RefreshLocations();
        }
        else if (e.PropertyName is "Location")
        {
            RefreshEggGraders();
        }
    }

    private string? Browse(string? path)
    {
        // Starts at the given folder when it exists, otherwise at the MyComputer special folder;
        // returns the chosen folder, or null when the dialog is cancelled.
        var initial = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
            initial = path;

        var folderDialog = new OpenFolderDialog
        {
            Title = "Selecione a pasta",
            InitialDirectory = initial
        };
        return folderDialog.ShowDialog() == true ? folderDialog.FolderName : null;
    }

    [RelayCommand]
    public void Cancel()
    {
        // Only raises the event; unsaved edits are not checked or saved.
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Stops at the first failing rule and shows its message, so a later rule can rely on earlier
    /// ones having passed.
    /// </summary>
    protected bool Validate()
    {
        if (string.IsNullOrWhiteSpace(TerminalModel.Code))
        {
            _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
            return false;
        }

        // Length counts every character, including spaces: "ABCD" passes, while "ABCDE" is
        // rejected; blank codes were already rejected above.
        if (TerminalModel.Code.Length > 4)
        {
            _messageDialogService.Show("Código demasiado longo", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (string.IsNullOrWhiteSpace(TerminalModel.Name))
        {
            _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (TerminalModel.TerminalType is null)
        {
            _messageDialogService.Show("Tipo inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        // RequiresLocation and RequiresSeries are read from the model, so whether these two checks
        // apply depends on the model's rules.
        if (TerminalModel.RequiresLocation && TerminalModel.Location is null)
        {
            _messageDialogService.Show("Local inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (TerminalModel.RequiresSeries && TerminalModel.Series is null)
        {
            _messageDialogService.Show("Serie inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        // Every production terminal needs a grader; main production terminals also need a trade
        // lot code algorithm and both warehouses.
        if (IsProductionTerminal)
        {
            if (TerminalModel.EggGrader is null)
            {
                _messageDialogService.Show("Classificadora inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            if (IsMainProductionTerminal && string.IsNullOrWhiteSpace(TerminalModel.TradeLotCodeAlgorithmKey))
            {
                _messageDialogService.Show("Algoritmo do Lote Comercial inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            if (IsMainProductionTerminal && TerminalModel.ComponentLocation is null)
            {
                _messageDialogService.Show("Armazem Componentes inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            if (IsMainProductionTerminal && TerminalModel.FinishedProductLocation is null)
            {
                _messageDialogService.Show("Armazem Produto Acabado inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase()
    {
        // Excluding the record's own Id lets an existing terminal be saved with its own code.
        // Example: terminal X with code T1 finds X itself and passes, while a new terminal with a
        // null Id and code T1 fails.
        var dbTerminal = await _terminalService.FindByCodeAsync(TerminalModel.Code);
        if (dbTerminal is not null && dbTerminal.Id != TerminalModel.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        string[] includes = ["TerminalType", "TerminalTemplate", "TerminalTemplate.TerminalTemplateScreens", "TerminalTemplate.TerminalTemplateScreens.TerminalScreen"];
        // Every stored terminal is loaded with its type and template screens, because the checks
        // below read them in memory.
        var terminals = await _terminalService.GetAllAsync(includes: includes);

        // Relies on Validate having ensured TerminalType is set. An egg house terminal's series
        // may not be used by any other terminal, while any other terminal only conflicts with an
        // egg house terminal on the same series. Two fixed terminals may therefore share a series.
        // Matching is on SeriesId, so two terminals that both lack a series also count as a match.
        if (TerminalModel.TerminalType.Code == "eggHouse")
        {
            if (terminals.Where(t => t.SeriesId == TerminalModel.SeriesId && t.Id != TerminalModel.Id).ToList().Count > 0)
            {
                _messageDialogService.Show("Já existe um terminal com a mesma série", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
        }
        else
        {
            if (terminals.Where(t => t.SeriesId == TerminalModel.SeriesId && t.TerminalType is not null && t.TerminalType.Code == "eggHouse" && t.Id != TerminalModel.Id).ToList().Count > 0)
            {
                _messageDialogService.Show("Já existe um terminal offline com a mesma série", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
        }
        // A main production terminal may not share its grader with another terminal whose template
        // has a screen coded production.
        if (IsMainProductionTerminal && terminals.Where(t => t.EggGraderId == TerminalModel.EggGraderId && t.TerminalTemplate?.TerminalTemplateScreens?.Any(tts => tts.TerminalScreen?.Code == "production") is true && t.Id != TerminalModel.Id).ToList().Count > 0)
        {
            _messageDialogService.Show("Já existe um terminal com a mesma classificadora", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    [RelayCommand] public async Task Save()
    {
        // Field validation runs first and needs no database, then the uniqueness checks; either
        // one failing returns before anything is written.
        if (!Validate())
        {
            return;
        }
        if (!await ValidateDatabase())
        {
            return;
        }

        var entity = TerminalModel.GetEntity();

        // A null selection leaves the entity's printer fields as GetEntity produced them.
        if (SelectedPalletLabelTerminalPrinter is not null)
        {
            entity.PalletLabelPrinterTerminalId = SelectedPalletLabelTerminalPrinter.TerminalId;
            entity.PalletLabelPrinter = SelectedPalletLabelTerminalPrinter.Name;
        }
        if (SelectedExpPalletLabelTerminalPrinter is not null)
        {
            entity.ExpPalletLabelPrinterTerminalId = SelectedExpPalletLabelTerminalPrinter.TerminalId;
            entity.ExpPalletLabelPrinter = SelectedExpPalletLabelTerminalPrinter.Name;
        }
        if (SelectedPackagingLabelTerminalPrinter is not null)
        {
            entity.PackagingLabelPrinterTerminalId = SelectedPackagingLabelTerminalPrinter.TerminalId;
            entity.PackagingLabelPrinter = SelectedPackagingLabelTerminalPrinter.Name;
        }
        // Decided before saving, because a new entity only has an Id after SaveAsync returns one.
        var message = entity.Id is not null ? "Registo Atualizado!" : "Registo Criado!";

        try
        {
            var id = await _terminalService.SaveAsync(entity);
            // Reloading by the returned id rebinds all references and printer selections, and sets
            // IsEditMode to true for a newly created terminal.
            await LoadTerminalAsync(id);
            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            // Gathers the message of the exception and of each inner exception, one per line, so
            // nested causes are shown too.
            var sb = new StringBuilder();
            while (ex is not null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            _messageDialogService.ShowError("Erro: " + sb, "Erro");
        }
    }

    [RelayCommand]
    private void New() => PrepareNewTerminal();

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate() => DuplicateTerminal();

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Only an explicit Yes goes ahead; any other answer leaves the terminal untouched.
        if (_messageDialogService.Show("Tem a certeza que quer apagar este terminal?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) is not MessageDialogResult.Yes)
            return;
        try
        {
            // On success the form switches to a blank new terminal; on failure the current one
            // stays loaded and the error is shown.
            await _terminalService.DeleteAsync(TerminalModel.GetEntity());
            PrepareNewTerminal();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Erro ao apagar terminal: " + ex.Message, "Apagar Terminal", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }


    [RelayCommand]
    private async Task First()
    {
        // Each navigation command asks the service for a record and loads it, unless none is
        // returned or it is the terminal already shown. Next and Previous do nothing for an
        // unsaved terminal, because they need its Id.
        var item = await _terminalService.GetFirstAsync();
        if (item is null || item.Id == TerminalModel.Id) return;
        await LoadTerminalAsync(item.Id!.Value);
    }
    [RelayCommand]
    private async Task Next()
    {
        if (TerminalModel.Id == null) return;
        var item = await _terminalService.GetNextAsync(TerminalModel.Id.Value);
        if (item is null || item.Id == TerminalModel.Id) return;
        await LoadTerminalAsync(item.Id!.Value);
    }
    [RelayCommand]
    private async Task Previous()
    {
        if (TerminalModel.Id == null) return;
        var item = await _terminalService.GetPreviousAsync(TerminalModel.Id.Value);
        if (item is null || item.Id == TerminalModel.Id) return;
        await LoadTerminalAsync(item.Id!.Value);
    }
    [RelayCommand]
    private async Task Last()
    {
        var item = await _terminalService.GetLastAsync();
        if (item is null || item.Id == TerminalModel.Id) return;
        await LoadTerminalAsync(item.Id!.Value);
    }

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => TerminalModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => TerminalModel.Id != null;
}
