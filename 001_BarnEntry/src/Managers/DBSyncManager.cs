/*
 * Keeps the local store and the server API in step. Reference data flows down from the hub, and
 * locally recorded handling units, lots and documents flow back up. SyncAll runs the per-entity
 * methods in dependency-ordered waves. Wave 7 reads the terminal id from settings and loads the
 * terminal, which fills _terminal and _seriesId; later waves depend on those fields. The
 * constructor hooks the client's Connected event so that every reconnect after one complete
 * SyncAll reruns the whole sequence. The document-level methods at the end push a single document
 * on demand, together with the handling units and lots it refers to.
 */
using BarnEntry.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Shared.Client.Extensions;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Common.Entities;
using Shared.Common.Extensions;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using Shared.Extensions;
using Shared.Interfaces;
using Shared.Models;
using Shared.Ui.Interfaces;
using System.Diagnostics;

namespace BarnEntry.Managers;


    /// <summary>Pulls tables from the API and merges them into the local SQLite replica.</summary>
    public class DBSyncManager
    {
        /// <summary>
        /// Serves as the source of the hub used for every remote call, of the IsConnected check in
        /// TrySyncDocument, and of the Connected event that the constructor subscribes to.
        /// </summary>
        private readonly IApiClient _apiClient;
        private readonly SessionManager _sessionManager;
        private readonly IAddressRepository _addressRepository;
        private readonly ICarrierRepository _carrierRepository;
        private readonly ICompanyRepository _companyRepository;
        private readonly ICustomerRepository _customerRepository;
        /// <summary>
        /// The "Api" and "DB" keyed instances share one interface. The document methods read from
        /// one and write to the other, so the direction of a transfer depends only on which field
        /// is the source.
        /// </summary>
        private readonly IDocumentService _apiDocumentService;
        private readonly IDocumentService _dbDocumentService;
        private readonly IDocumentTypeRepository _documentTypeRepository;
        private readonly IDriverRepository _driverRepository;
        private readonly IEggGradeRepository _eggGradeRepository;
        private readonly IEggProducerSiteRepository _eggProducerSiteRepository;
        private readonly IEggProductionSystemRepository _eggProductionSystemRepository;
        private readonly IEggSizeRepository _eggSizeRepository;
        private readonly IEmployeeRepository _employeeRepository;
        private readonly ILocationRepository _locationRepository;
        private readonly ILocationTypeRepository _locationTypeRepository;
        private readonly ILogger<DBSyncManager> _logger;
        private readonly ILotRepository _lotRepository;
        private readonly ILotTypeRepository _lotTypeRepository;
        private readonly IHandlingUnitRepository _handlingUnitRepository;
        private readonly IHandlingUnitTypeRepository _handlingUnitTypeRepository;
        private readonly IPackSpecRepository _packSpecRepository;
        private readonly IPackSpecLevelRepository _packSpecLevelRepository;
        private readonly IPackSpecMaterialRepository _packSpecMaterialRepository;
        private readonly IPackSpecOperationTypeRepository _packSpecOperationTypeRepository;
        private readonly IPackSpecProductRepository _packSpecProductRepository;
        private readonly IProductRepository _productRepository;
        private readonly IProductPackagingService _apiProductPackagingService;
        private readonly IProductPackagingRepository _productPackagingRepository;
        private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;
        private readonly ISeriesRepository _seriesRepository;
        private readonly SettingsManager _settingsManager;
        private readonly ISupplierRepository _supplierRepository;
        private readonly ITerminalRepository _terminalRepository;
        private readonly ITerminalTemplateRepository _terminalTemplateRepository;
        private readonly ITerminalTemplateScreenRepository _terminalTemplateScreenRepository;
        private readonly ITradeLotService _apiTradeLotService;
        private readonly ITradeLotService _dbTradeLotService;
        private readonly ITradeLotRepository _tradeLotRepository;
        private readonly IUOMCategoryRepository _uomCategoryRepository;
        private readonly IUOMRepository _uomRepository;
        private readonly IUserRepository _userRepository;
        private readonly IVehicleRepository _vehicleRepository;
        private readonly IReportFileService _reportFileService;

        /// <summary>
        /// This is a property rather than a field, so it reads _apiClient.Hub again on every access
        /// instead of holding the value from construction time.
        /// </summary>
        private IApiHub _apiHub => _apiClient.Hub;
        /// <summary>
        /// Set only on the last line of SyncAll. If any wave throws, it stays false, and reconnects
        /// then trigger no resync.
        /// </summary>
        private bool IsInitialSyncDone = false;
        /// <summary>
        /// _terminalId, _terminal and _seriesId keep their defaults until wave 7 of SyncAll assigns
        /// them. Calling SyncTerminals, the lot, handling unit or document methods on their own
        /// before that uses Guid.Empty as the filter, or dereferences a null _terminal.
        /// </summary>
        private Guid _terminalId;
        private Terminal _terminal;
        private Guid _seriesId;

        /// <summary>
        /// Stores the injected services and subscribes to Connected. documentLineRepository is
        /// accepted but not kept, and uiThreadHelper is captured only by the reconnect handler.
        /// </summary>
        public DBSyncManager(
            IApiClient apiClient,
            SessionManager sessionManager,
            IAddressRepository addressRepository,
            ICarrierRepository carrierRepository,
            ICompanyRepository companyRepository,
            ICustomerRepository customerRepository,
            [FromKeyedServices("Api")] IDocumentService apiDocumentService,
            [FromKeyedServices("DB")] IDocumentService dbDocumentService,
            IDocumentLineRepository documentLineRepository,
            IDocumentTypeRepository documentTypeRepository,
            IEggGradeRepository eggGradeRepository,
            IEggProducerSiteRepository eggProducerSiteRepository,
            IEggProductionSystemRepository eggProductionSystemRepository,
            IEggSizeRepository eggSizeRepository,
            IEmployeeRepository employeeRepository,
            ILocationRepository locationRepository,
            ILocationTypeRepository locationTypeRepository,
            ILogger<DBSyncManager> logger,
            ILotRepository lotRepository,
            ILotTypeRepository lotTypeRepository,
            IHandlingUnitRepository handlingUnitRepository,
            IHandlingUnitTypeRepository handlingUnitTypeRepository,
            IProductHandlingUnitTypeMappingRepository productHandlingUnitTypeMappingRepository,
            IDriverRepository driverRepository,
            IPackSpecRepository packSpecRepository,
            IPackSpecLevelRepository packSpecLevelRepository,
            IPackSpecMaterialRepository packSpecMaterialRepository,
            IPackSpecOperationTypeRepository packSpecOperationTypeRepository,
            IPackSpecProductRepository packSpecProductRepository,
            IProductRepository productRepository,
            IProductPackagingService apiProductPackagingService,
            IProductPackagingRepository productPackagingRepository,
            ISeriesRepository seriesRepository,
            SettingsManager settingsManager,
            ISupplierRepository supplierRepository,
            ITerminalRepository terminalRepository,
            ITerminalTemplateRepository terminalTemplateRepository,
            ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
            [FromKeyedServices("Api")] ITradeLotService apiTradeLotService,
            [FromKeyedServices("DB")] ITradeLotService dbTradeLotService,
            ITradeLotRepository tradeLotRepository,
            IUOMCategoryRepository uomCategoryRepository,
            IUOMRepository uomRepository,
            IUserRepository userRepository,
            IVehicleRepository vehicleRepository,
            IReportFileService reportFileService,
            IUIThreadHelper uiThreadHelper)
        {
            _apiClient = apiClient;
            _sessionManager = sessionManager;
            _addressRepository = addressRepository;
            _carrierRepository = carrierRepository;
            _companyRepository = companyRepository;
            _customerRepository = customerRepository;
            _apiDocumentService = apiDocumentService;
            _dbDocumentService = dbDocumentService;
            _documentTypeRepository = documentTypeRepository;
            _driverRepository = driverRepository;
            _eggGradeRepository = eggGradeRepository;
            _eggProducerSiteRepository = eggProducerSiteRepository;
            _eggProductionSystemRepository = eggProductionSystemRepository;
            _eggSizeRepository = eggSizeRepository;
            _employeeRepository = employeeRepository;
            _handlingUnitRepository = handlingUnitRepository;
            _locationRepository = locationRepository;
            _locationTypeRepository = locationTypeRepository;
            _logger = logger;
            _lotRepository = lotRepository;
            _lotTypeRepository = lotTypeRepository;
            _productHandlingUnitTypeMappingRepository = productHandlingUnitTypeMappingRepository;
            _handlingUnitTypeRepository = handlingUnitTypeRepository;
            _packSpecRepository = packSpecRepository;
            _packSpecLevelRepository = packSpecLevelRepository;
            _packSpecMaterialRepository = packSpecMaterialRepository;
            _packSpecOperationTypeRepository = packSpecOperationTypeRepository;
            _packSpecProductRepository = packSpecProductRepository;
            _productRepository = productRepository;
            _apiProductPackagingService = apiProductPackagingService;
            _productPackagingRepository = productPackagingRepository;
            _seriesRepository = seriesRepository;
            _settingsManager = settingsManager;
            _supplierRepository = supplierRepository;
            _terminalRepository = terminalRepository;
            _terminalTemplateRepository = terminalTemplateRepository;
            _terminalTemplateScreenRepository = terminalTemplateScreenRepository;
            _apiTradeLotService = apiTradeLotService;
            _dbTradeLotService = dbTradeLotService;
            _tradeLotRepository = tradeLotRepository;
            _uomCategoryRepository = uomCategoryRepository;
            _uomRepository = uomRepository;
            _userRepository = userRepository;
            _vehicleRepository = vehicleRepository;
            _reportFileService = reportFileService;

            // Auto-resync on reconnect if initial sync was already done
            _apiClient.Connected += async () =>
            {
                // Reconnect triggers a full resync, but only once an earlier SyncAll has
                // completed. The event comes on a pool thread; the resync runs on the UI thread,
                // where its parallel waves take turns on the one local database context.
                if (IsInitialSyncDone)
                    await uiThreadHelper.RunOnUIThreadAsync(SyncAll);
            };
        }

        /// <summary>
        /// Awaits the given work between a stopwatch start and stop. ConfigureAwait(false) lets the
        /// continuation resume without the captured synchronization context.
        /// </summary>
        private static async Task Timed(string name, Func<Task> work)
        {
            var sw = Stopwatch.StartNew();
            await work().ConfigureAwait(false);
            sw.Stop();
        }

        /// <summary>
        /// Each wave starts its tasks together and waits for all of them before the next wave
        /// begins, so a wave can rely on the rows written by earlier waves. Task.WhenAll waits for
        /// every task in a wave and then rethrows the first failure. Any failure in a wave stops
        /// the later waves and leaves IsInitialSyncDone unchanged.
        /// </summary>
        public async Task SyncAll()
        {
            // ── Wave 1: report files, users (2 tasks) ──
            await Task.WhenAll(
                SyncReportFiles(),
                SyncUsers());

            // ── Wave 2: all simple entity syncs in one parallel batch (17 tasks) ──
            await Task.WhenAll(
                SyncAddresses(),
                SyncCarriers(),
                SyncCompany(),
                SyncCustomers(),
                SyncEggGrades(),
                SyncEggProductionSystems(),
                SyncEggSizes(),
                SyncEmployees(),
                SyncHandlingUnitTypes(),
                SyncLocationTypes(),
                SyncLotTypes(),
                SyncSeries(),
                SyncSuppliers(),
                SyncTradeLots(),
                SyncTerminalTemplates(),
                SyncUOMCategories(),
                SyncVehicles());

            // ── Wave 3: EggProducerSite (user/dependencies exist now) ──────────
            await Task.WhenAll(SyncEggProducerSites());

            // ── Wave 4: entities that depend on Wave 1-3 (4 tasks) ─────────────
            await Task.WhenAll(
                SyncDrivers(),
                SyncLocations(),
                SyncTerminalTemplateScreens(),
                SyncUOMs());

            // ── Wave 5: Products ────────────────────────────────────────────────
            await Task.WhenAll(SyncProducts());

            // ── Wave 6: Products dependents (3 tasks) ───────────────────────────
            await Task.WhenAll(
                SyncPackSpecs(),
                SyncProductHandlingUnitTypeMappings(),
                SyncProductPackagings());

            // ── Wave 7: Terminal + Series (needs settings, then sequential) ─────
            var settings = _settingsManager.LoadSettings();
            // Guid.Parse throws when the stored TerminalId is missing or is not a GUID. That
            // happens only after waves 1 to 6 have already written their data.
            _terminalId = Guid.Parse(settings.TerminalId);
            // SyncTerminals reads the _terminalId set on the line above, so these two lines cannot
            // swap places.
            await Task.WhenAll(SyncTerminals());
            // The terminal is read back from the local store after the sync, so _terminal holds
            // whichever copy won the timestamp comparison inside SyncTerminals.
            _terminal = await _terminalRepository.FindByIdAsync(_terminalId);
            // .Value throws InvalidOperationException if the terminal has no series. The series id
            // then scopes the local handling unit, lot and document pushes in waves 8 and 9.
            _seriesId = _terminal.SeriesId.Value;

            // ── Wave 8: HandlingUnits + Lots (depend on Series + Locations) ────
            await Task.WhenAll(
                SyncHandlingUnits(),
                SyncLots());

            // ── Wave 9: Documents (depends on everything above) ────────────────
            await Task.WhenAll(SyncDocuments());

            // Reached only when every wave has completed without an exception. From then on, each
            // Connected event reruns SyncAll.
            IsInitialSyncDone = true;
        }
        #region Entity-specific sync methods

        /// <summary>
        /// There is no timestamp check here, so every run fetches and merges the complete address
        /// list.
        /// </summary>
        public async Task SyncAddresses()
        {
            var addressList = await _apiClient.Hub.Address_GetAllAsync();
            await _addressRepository.SyncManyAsync(addressList);
        }

        public async Task SyncCarriers()
        {
            // The repository's newest local UpdatedAt chooses the fetch. When it is null, the full
            // list is requested; otherwise only rows changed since that instant are requested. For
            // example, if the newest local carrier is stamped 10:00, only carriers the server
            // reports as changed since 10:00 come back.
            var lastUpdatedAt = await _carrierRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.Carrier_GetAllAsync()
                : await _apiHub.Carrier_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _carrierRepository.SyncManyAsync(entityList);
        }

        public async Task SyncCompany()
        {
            // The hub returns one company, and it is wrapped in a one-element list so the same
            // SyncManyAsync used for the other entities can merge it.
            var list = new List<Company>(1) { await _apiClient.Hub.Company_GetAsync() };
            await _companyRepository.SyncManyAsync(list);
        }

        public async Task SyncCustomers()
        {
            var lastUpdatedAt = await _customerRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.Customer_GetAllAsync()
                : await _apiHub.Customer_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _customerRepository.SyncManyAsync(entityList);
        }

        public async Task SyncEggGrades()
        {
            var lastUpdatedAt = await _eggGradeRepository.GetLastUpdatedAt();
            // Both arms make the same call, so the result is the full list whatever lastUpdatedAt
            // holds.
            var list = null == lastUpdatedAt
                ? await _apiHub.EggGrade_GetAllAsync()
                : await _apiHub.EggGrade_GetAllAsync();
            // EggGrade GetUpdatedSince not available in hub — full sync is small enough
            await _eggGradeRepository.SyncManyAsync(list);
        }

        public async Task SyncEggProducerSites()
        {
            // Runs alone in wave 3, after users and the wave 2 entities have been written.
            var lastUpdatedAt = await _eggProducerSiteRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.EggProducerSite_GetAllAsync()
                : await _apiHub.EggProducerSite_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _eggProducerSiteRepository.SyncManyAsync(entityList);
        }

        public async Task SyncEggProductionSystems()
        {
            var lastUpdatedAt = await _eggProductionSystemRepository.GetLastUpdatedAt();
            var list = null == lastUpdatedAt
                ? await _apiHub.EggProductionSystem_GetAllAsync()
                : await _apiHub.EggProductionSystem_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _eggProductionSystemRepository.SyncManyAsync(list);
        }

        public async Task SyncEggSizes()
        {
            var lastUpdatedAt = await _eggSizeRepository.GetLastUpdatedAt();
            // As with egg grades, both arms fetch everything, so the timestamp read above does not
            // narrow the result.
            var entityList = null == lastUpdatedAt
                ? await _apiHub.EggSize_GetAllAsync()
                : await _apiHub.EggSize_GetAllAsync(); // EggSize GetUpdatedSince not in hub
            await _eggSizeRepository.SyncManyAsync(entityList);
        }

        public async Task SyncEmployees()
        {
            var lastUpdatedAt = await _employeeRepository.GetLastUpdatedAt();
            var list = null == lastUpdatedAt
                ? await _apiHub.Employee_GetAllAsync()
                : await _apiHub.Employee_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _employeeRepository.SyncManyAsync(list);
        }

        /// <summary>
        /// Local rows for this terminal's series are sent to the server before remote rows are
        /// pulled down, so the pull reflects the server after this terminal's changes have arrived.
        /// </summary>
        public async Task SyncHandlingUnits()
        {
            await SyncLocalHandlingUnits();
            await SyncRemoteHandlingUnits();
        }

        public async Task SyncLocalHandlingUnits()
        {
             // The filter is limited to the series of the current terminal, taken from _seriesId,
             // which wave 7 sets.
             var filter = new HandlingUnitFilter
             {
                SeriesId = _seriesId
             };
            var localLastUpdatedAt = await _handlingUnitRepository.GetLastUpdatedAtAsync(filter);
            var localEntityList = await _handlingUnitRepository.GetAllAsync(null, filter, null, true);
            // An empty local list skips the hub call entirely.
            if (localEntityList.Count > 0)
                await _apiHub.HandlingUnit_SyncManyAsync(localEntityList);
        }

        public async Task SyncRemoteHandlingUnits()
        {
            // Unlike the push, the pull walks every series in the local store, not just the
            // terminal's own series.
            var seriesList = await _seriesRepository.GetAllAsync();
    
            foreach (var series in seriesList)
            {
                var filter = new HandlingUnitFilter
                {
                    SeriesId = series.Id
                };

                // The hub is asked for its newest timestamp per series. A series with no value on
                // the server is skipped before any list is fetched.
                var remoteLastUpdatedAt = await _apiHub.HandlingUnit_GetLastUpdatedAtAsync(filter);
                var localLastUpdatedAt = await _handlingUnitRepository.GetLastUpdatedAtAsync(filter);

                if (!remoteLastUpdatedAt.HasValue)
                    continue;

                // When nothing is stored locally for the series, the whole series is fetched.
                // Otherwise only the changes since the newest local row are fetched.
                var remoteEntityList = null == localLastUpdatedAt
                    ? await _apiHub.HandlingUnit_GetAllAsync(filter: filter)
                    : await _apiHub.HandlingUnit_GetUpdatedSinceAsync(localLastUpdatedAt.Value, filter);

                if (remoteEntityList.Count > 0)
                    await _handlingUnitRepository.SyncManyAsync(remoteEntityList);
            }
        }

        public async Task SyncLocationTypes()
        {
            var lastUpdatedAt = await _locationTypeRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.LocationType_GetAllAsync()
                : await _apiHub.LocationType_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _locationTypeRepository.SyncManyAsync(entityList);
        }

        public async Task SyncLotTypes()
        {
            var lastUpdatedAt = await _lotTypeRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.LotType_GetAllAsync()
                : await _apiHub.LotType_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _lotTypeRepository.SyncManyAsync(entityList);
        }

        /// <summary>
        /// UOMs, drivers, products, series, template screens and users all skip the timestamp
        /// check. They always pull the full list and hand it to SyncAllAsync.
        /// </summary>
        public async Task SyncUOMs()
        {
            var entityList = await _apiHub.UOM_GetAllAsync();
            await _uomRepository.SyncAllAsync(entityList);
        }

        public async Task SyncDrivers()
        {
            var entityList = await _apiHub.Driver_GetAllAsync();
            await _driverRepository.SyncAllAsync(entityList);
        }

        public async Task SyncLocations()
        {
            var entityList = await _apiHub.Location_GetAllAsync();
            // Locations that belong to an egg grader are dropped before either batch is built, so
            // they are never written locally.
            entityList = entityList.Where(l => l.EggGraderId == null).ToList();

            // Prepare locations and sublocations differently
            var locations = entityList.Where(l => l.ParentId == null).ToList();
            // The split is one level deep: every row with any ParentId goes into the second batch.
            var subLocations = entityList.Where(l => l.ParentId != null).ToList();

            // Parents are written first, so a sublocation's ParentId refers to a row that is
            // already stored when the second batch is saved.
            await _locationRepository.SyncManyAsync(locations);

            // Sync sublocations only after locations were synced
            await _locationRepository.SyncManyAsync(subLocations);
        }

        public async Task SyncHandlingUnitTypes()
        {
            var lastUpdatedAt = await _handlingUnitTypeRepository.GetLastUpdatedAt();
            var list = null == lastUpdatedAt
                ? await _apiHub.HandlingUnitType_GetAllAsync()
                : await _apiHub.HandlingUnitType_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _handlingUnitTypeRepository.SyncManyAsync(list);
        }

        public async Task SyncProductHandlingUnitTypeMappings()
        {
            var lastUpdatedAt = await _productHandlingUnitTypeMappingRepository.GetLastUpdatedAt();
            // Both arms request the full mapping list with an empty includes collection, so no
            // related entities are requested.
            var list = null == lastUpdatedAt
                ? await _apiHub.ProductHandlingUnitTypeMapping_GetAllAsync(includes: [])
                : await _apiHub.ProductHandlingUnitTypeMapping_GetAllAsync(includes: []); // No GetUpdatedSince available
            await _productHandlingUnitTypeMappingRepository.SyncManyAsync(list);
        }

        public async Task SyncProductPackagings()
        {
            // The product packaging list comes through the API product packaging service rather
            // than the hub, with an empty includes collection.
            var entityList = await _apiProductPackagingService.GetAllAsync([]);
            await _productPackagingRepository.SyncAllAsync(entityList);
        }

        public async Task SyncProducts()
        {
            var entityList = await _apiHub.Product_GetAllAsync();
            await _productRepository.SyncAllAsync(entityList);
        }

        public async Task SyncPackSpecs()
        {
            // The dotted entry makes the server also load the materials under each level, so the
            // entire pack spec tree arrives in a single call.
            var includes = new[] { "PackSpecLevels", "PackSpecLevels.PackSpecMaterials", "PackSpecOperationTypes", "PackSpecProducts" };
            var lastUpdatedAt = await _packSpecRepository.GetLastUpdatedAt();
            var packSpecList = null == lastUpdatedAt
                ? await _apiHub.PackSpec_GetAllAsync(includes: includes)
                : await _apiHub.PackSpec_GetAllAsync(includes: includes); // GetUpdatedSince not deserializable
            // Extract nested entities
            var packSpecOperationTypes = packSpecList
                .SelectMany(x => x.PackSpecOperationTypes ?? new List<PackSpecOperationType>())
                .ToList();

            var packSpecLevels = packSpecList
                .SelectMany(x => x.PackSpecLevels ?? new List<PackSpecLevel>())
                .ToList();

            // Materials are gathered from the flattened levels, not from the pack specs, because
            // they hang one level lower in the tree.
            var packSpecMaterials = packSpecLevels
                .SelectMany(x => x.PackSpecMaterials ?? new List<PackSpecMaterial>())
                .ToList();

            var packSpecProducts = packSpecList
                .SelectMany(x => x.PackSpecProducts ?? new List<PackSpecProduct>())
                .ToList();

            // Clear nested collections from the PackSpec entities
            packSpecList.ForEach(x =>
            {
                // The links from parent to child are cut before saving, so each repository
                // receives only its own rows. The flattened lists still hold the child objects.
                x.PackSpecLevels = null;
                x.PackSpecOperationTypes = null;
                x.PackSpecProducts = null;
            });
            // Levels lose their material collections only after packSpecMaterials has been built,
            // so no material is lost by clearing them.
            packSpecLevels.ForEach(x => { x.PackSpecMaterials = null; });

            // Sync PackSpecs, then nested entities
            await _packSpecRepository.SyncAllAsync(packSpecList);
            await _packSpecOperationTypeRepository.SyncAllAsync(packSpecOperationTypes);
            // Levels are saved before materials because the materials sit beneath the levels in
            // the fetched tree.
            await _packSpecLevelRepository.SyncAllAsync(packSpecLevels);
            await _packSpecMaterialRepository.SyncAllAsync(packSpecMaterials);
            await _packSpecProductRepository.SyncAllAsync(packSpecProducts);
        }

        /// <summary>
        /// Fetches pack spec products by themselves, separately from the nested extraction in
        /// SyncPackSpecs. Both arms request the full list.
        /// </summary>
        public async Task SyncPackSpecProducts()
        {
            var lastUpdatedAt = await _packSpecProductRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.PackSpecProduct_GetAllAsync()
                : await _apiHub.PackSpecProduct_GetAllAsync(); // No GetUpdatedSince in hub
            await _packSpecProductRepository.SyncAllAsync(entityList);
        }

        public async Task SyncSeries()
        {
            var entityList = await _apiHub.Series_GetAllAsync();
            await _seriesRepository.SyncAllAsync(entityList);
        }

        public async Task SyncSuppliers()
        {
            var lastUpdatedAt = await _supplierRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.Supplier_GetAllAsync()
                : await _apiHub.Supplier_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _supplierRepository.SyncManyAsync(entityList);
        }

        public async Task SyncTradeLots()
        {
            // Trade lots come from the API-keyed trade lot service with empty includes, and are
            // merged through the trade lot repository.
            var entityList = await _apiTradeLotService.GetAllAsync([]);
            await _tradeLotRepository.SyncAllAsync(entityList);
        }

        /// <summary>
        /// Other terminals are copied down from the server. The current terminal goes in whichever
        /// direction holds the newer UpdatedAt. Printer references between terminals are cleared
        /// and restored around a first save.
        /// </summary>
        public async Task SyncTerminals()
        {
            List<Terminal> httpEntityList;

            // 1. First get local terminal
            var currentTerminal = await _terminalRepository.FindByIdAsync(_terminalId);
            
            // Get all terminals from the API
            httpEntityList = await _apiHub.Terminal_GetAllAsync();

            // First throws InvalidOperationException when the server's list has no terminal with
            // this id, and that failure stops SyncAll.
            var remoteTerminal = httpEntityList.First(t => t.Id == _terminalId);
            // On a first run, the local copy falls back to the remote object itself. Both
            // UpdatedAt values are then equal, so the comparison below takes the else branch and
            // stores the remote terminal.
            currentTerminal ??= remoteTerminal;

            // Get other (non-current) terminals
            var otherTerminals = httpEntityList.Where(t => t.Id != currentTerminal.Id).ToList();

            // Saves the four printer references of each other terminal, keyed by its id.
            // ToDictionary throws on duplicate ids, and Id!.Value throws if an id is null.
            var referenceMap = otherTerminals.ToDictionary(
                t => t.Id!.Value,
                t => (
                    t.DocumentPrinterTerminalId,
                    t.PalletLabelPrinterTerminalId,
                    t.PackagingLabelPrinterTerminalId,
                    t.ExpPalletLabelPrinterTerminalId
                )
            );

            // Cleanup temporarily to avoid FK issues before first insert/update
            foreach (var t in otherTerminals)
            {
                // The printer fields point at other terminals, so clearing them lets every row be
                // written in the first save whatever the order. EggGraderId is cleared as well but
                // is not in the map, so it stays null in every later save.
                t.DocumentPrinterTerminalId = null;
                t.PalletLabelPrinterTerminalId = null;
                t.PackagingLabelPrinterTerminalId = null;
                t.ExpPalletLabelPrinterTerminalId = null;
                t.EggGraderId = null;
            }

            await _terminalRepository.SyncManyAsync(otherTerminals);

            // Restore references after all other terminals exist in DB
            foreach (var t in otherTerminals)
            {
                // Every id looked up here went into the map above from the same list, so each
                // lookup finds its entry.
                var refs = referenceMap[t.Id!.Value];
                t.DocumentPrinterTerminalId = refs.DocumentPrinterTerminalId;
                t.PalletLabelPrinterTerminalId = refs.PalletLabelPrinterTerminalId;
                t.PackagingLabelPrinterTerminalId = refs.PackagingLabelPrinterTerminalId;
                t.ExpPalletLabelPrinterTerminalId = refs.ExpPalletLabelPrinterTerminalId;
            }

            // This second save writes the restored printer references now that every terminal they
            // can point to is stored.
            await _terminalRepository.SyncManyAsync(otherTerminals);

            // 2. Timestamp-based sync for current terminal
            if (currentTerminal.UpdatedAt > remoteTerminal.UpdatedAt)
                await _apiHub.Terminal_UpdateAsync(currentTerminal);
            else if (currentTerminal.UpdatedAt <= remoteTerminal.UpdatedAt)
                await _terminalRepository.SyncAsync(remoteTerminal);

            await _terminalRepository.SyncManyAsync(otherTerminals);
        }

        public async Task SyncTerminalTemplates()
        {
            var lastUpdatedAt = await _terminalTemplateRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.TerminalTemplate_GetAllAsync()
                : await _apiHub.TerminalTemplate_GetAllAsync(); // No GetUpdatedSince in hub
            await _terminalTemplateRepository.SyncAllAsync(entityList);
        }

        public async Task SyncTerminalTemplateScreens()
        {
            // Pulls every template screen and merges it through SyncAllAsync, after templates were
            // stored in wave 2.
            var entityList = await _apiHub.TerminalTemplateScreen_GetAllAsync();
            await _terminalTemplateScreenRepository.SyncAllAsync(entityList);
        }

        public async Task SyncUsers()
        {
            // Runs in wave 1 beside the report files, before every entity that wave 3 expects to
            // find users for.
            var entityList = await _apiHub.User_GetAllAsync();
            await _userRepository.SyncAllAsync(entityList);
        }

        public async Task SyncUOMCategories()
        {
            var lastUpdatedAt = await _uomCategoryRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.UOMCategory_GetAllAsync()
                : await _apiHub.UOMCategory_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _uomCategoryRepository.SyncManyAsync(entityList);
        }

        public async Task SyncVehicles()
        {
            var lastUpdatedAt = await _vehicleRepository.GetLastUpdatedAt();
            var entityList = null == lastUpdatedAt
                ? await _apiHub.Vehicle_GetAllAsync()
                : await _apiHub.Vehicle_GetUpdatedSinceAsync(lastUpdatedAt.Value);
            await _vehicleRepository.SyncManyAsync(entityList);
        }

        /// <summary>
        /// As with handling units, local lots are pushed before the remote lot list is pulled.
        /// </summary>
        public async Task SyncLots()
        {
            await SyncLocalLots();
            await SyncRemoteLots();
        }

        public async Task SyncLocalLots()
        {
            // The push is scoped to the terminal's series and sends every local lot that the
            // repository returns for the filter.
            var filter = new LotFilter { SeriesId = _seriesId };
            var localLastUpdatedAt = await _lotRepository.GetLastUpdatedAtAsync(filter);
            var localEntityList = await _lotRepository.GetAllAsync(null, filter, null, false);
            if (localEntityList.Count > 0)
                await _apiHub.Lot_SyncManyAsync(localEntityList);
        }

        public async Task SyncRemoteLots()
        {
            // Scope remote pulls to the lot types this terminal manages.
            var filter = new LotFilter
            {
                LotTypeIds =
                [
                    LotType.RawEggId,
                    LotType.IndustryEggId,
                    LotType.CustomId,
                ],
            };
            // The server filters by the three listed lot types. No timestamp is used, so every run
            // fetches all lots of those types.
            var remoteEntityList = await _apiHub.Lot_GetAllAsync(filter: filter);
            // Lots linked to a trade lot or a production batch are dropped, so only lots with
            // neither link are stored locally.
            remoteEntityList =  remoteEntityList.Where(l => l.TradeLotId == null && l.ProductionBatchId == null).ToList();
            
            await _lotRepository.SyncAllAsync(remoteEntityList);
        }

        /// <summary>
        /// Local documents go up first, then the remote documents for this building's warehouses
        /// come down.
        /// </summary>
        public async Task SyncDocuments()
        {
            await SyncLocalDocuments();
            await SyncRemoteDocuments();
        }

        public async Task SyncLocalDocuments()
        {
            // The server's newest document timestamp for the series decides what gets pushed. The
            // local timestamp read on the next line does not enter into the choice.
            var remoteLastUpdatedAt = await _apiDocumentService.GetLastUpdatedAtAsync(_seriesId);
            var localLastUpdatedAt = await _dbDocumentService.GetLastUpdatedAtAsync(_seriesId);
            
            var includes = new[] { "DocumentLines", "DocumentLines.DocumentLineAllocations" };
            // When the server has nothing for the series, every local document in it is sent.
            // Otherwise only local documents changed since the server's newest are sent. For
            // example, if the server's newest is 09:00, only local documents changed since 09:00
            // go up.
            var localEntityList = null == remoteLastUpdatedAt
                ? await _dbDocumentService.GetAllAsync(filter: new DocumentFilter { SeriesId = _seriesId }, includes: includes)
                : await _dbDocumentService.GetUpdatedSinceAsync(remoteLastUpdatedAt.Value, _seriesId, includes: includes);

            if (localEntityList.Count > 0)
                await _apiDocumentService.SyncManyAsync(localEntityList);

            // Documents of type DocumentType.GTId are pushed in a separate pass, with no series or
            // timestamp filter, on every run.
            var transportGuideFilter = new DocumentFilter { DocumentTypeId = DocumentType.GTId };
            var transportGuideList = await _dbDocumentService.GetAllAsync(filter: transportGuideFilter, includes: includes);
            if (transportGuideList.Count > 0)
                await _apiDocumentService.SyncManyAsync(transportGuideList);
        }

        public async Task SyncRemoteDocuments()
        {
            var includes = new[] { "DocumentLines", "DocumentLines.DocumentLineAllocations" };
            
            // Get terminal building and warehouses
            var terminalLocationId = _terminal.LocationId!.Value;
            var terminalLocation = await _locationRepository.FindByIdAsync(terminalLocationId);
            // A location with no parent is treated as the building itself; otherwise its parent is
            // the building.
            var terminalBuildingId = terminalLocation.ParentId ?? terminalLocation.Id!.Value;
            
            var seriesList = await _seriesRepository.GetAllAsync();
            // Only stock-holding locations directly under the terminal's building are treated as
            // warehouses.
            var warehouses = await _locationRepository.GetAllAsync(filter: new LocationFilter
            {
                HasStock = true, 
                ParentId = terminalBuildingId
            });

            // Makes one timestamp call per pair of series and warehouse. For example, 3 series and
            // 4 warehouses mean 12 calls, plus a fetch for each pair that has data.
            foreach (var series in seriesList)
            {
                foreach (var warehouse in warehouses)
                {
                    var remoteLastUpdatedAt = await _apiDocumentService.GetLastUpdatedAtAsync(series.Id, warehouse.Id);
                    
                    if (!remoteLastUpdatedAt.HasValue)
                        continue;

                    // When nothing is stored locally for the pair, DateTime.MinValue is used, so
                    // the delta call returns every document for that series and destination.
                    var localLastUpdatedAt = await _dbDocumentService.GetLastUpdatedAtAsync(series.Id, warehouse.Id) ?? DateTime.MinValue;

                    // The fetch is filtered by destination location, so only documents addressed
                    // to this building's warehouses come down.
                    var remoteEntityList = await _apiDocumentService.GetUpdatedSinceAsync(
                        localLastUpdatedAt, 
                        seriesId: series.Id, 
                        destinationLocationId: warehouse.Id,
                        includes: includes);

                    if (remoteEntityList.Count > 0)
                        await _dbDocumentService.SyncManyAsync(remoteEntityList);
                }
            }
        }

        /// <summary>
        /// Pushes a document and its related documents to the server, after first pushing every
        /// handling unit and lot their allocations refer to. The return value is the list the API
        /// service returns for the documents.
        /// </summary>
        public async Task<List<Document>> SyncDocumentWithRelated(Guid documentId)
        {
            var includes = new[] { "DocumentLines", "DocumentLines.DocumentLineAllocations" };
            var documents = await _dbDocumentService.GetDocumentWithRelatedList(documentId, includes);

            // Both the origin and the destination handling unit of every allocation are collected,
            // then nulls and duplicates are removed. For example, two allocations moving from unit
            // A to B and from B to C yield A, B and C.
            var handlingUnitIds = documents
                .SelectMany(d => d.DocumentLines)
                .SelectMany(dl => dl.DocumentLineAllocations)
                .SelectMany(dla => new[] { dla.DestinationHandlingUnitId, dla.OriginHandlingUnitId })
                .Where(id => id.HasValue)
                .Select(id => id!.Value)
                .Distinct()
                .ToList();

            var handlingUnits = await _handlingUnitRepository.GetByIdsAsync(handlingUnitIds);
            // Handling units and lots are sent before the documents, so the server already holds
            // the rows that the allocations reference.
            if (handlingUnits.Count > 0)
                await _apiHub.HandlingUnit_SyncManyAsync(handlingUnits);

            var lotIds = documents
                .SelectMany(d => d.DocumentLines)
                .SelectMany(dl => dl.DocumentLineAllocations)
                .Select(dla => dla.LotId)
                .Where(id => id.HasValue)
                .Select(id => id!.Value)
                .Distinct()
                .ToList();

            var lots = await _lotRepository.GetByIdsAsync(lotIds);
            if (lots.Count > 0)
                await _apiHub.Lot_SyncManyAsync(lots);

            // If any earlier push throws, this line is never reached and the documents are not
            // sent.
            return await _apiDocumentService.SyncManyAsync(documents);
        }

        public async Task<List<Document>> SyncDocument(Guid documentId)
        {
            var includes = new[] { "DocumentLines", "DocumentLines.DocumentLineAllocations" };
            // Loads the document with its lines and allocations. A missing document raises a plain
            // Exception.
            var document = await _dbDocumentService.FindByIdAsync(documentId, includes);
            if (document is null)
                throw new Exception("Document is null");
            // Sends only this document, without the handling units or lots its allocations refer
            // to.
            return await _apiDocumentService.SyncManyAsync(new List<Document>() { document });
        }

        /// <summary>
        /// Returns false without trying when the client is disconnected. Any exception from the
        /// related push is swallowed and also yields false, as does an empty result list.
        /// </summary>
        public async Task<bool> TrySyncDocument(Guid documentId)
        {
            if (!_apiClient.IsConnected)
                return false;

            try
            {
                var result = await SyncDocumentWithRelated(documentId);
                return result.Count >= 1;
            }
            catch
            {
                return false;
            }

        }

        public async Task SyncReportFiles()
        {
            // includeContent: true asks the hub for the report files along with their content, and
            // the full list is handed to the report file service on every run.
            var reportFileList = await _apiHub.ReportFile_GetAllAsync(includeContent: true);
            await _reportFileService.SyncAllAsync(reportFileList);
        }

        #endregion
    }
