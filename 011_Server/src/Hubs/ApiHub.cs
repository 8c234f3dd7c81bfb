/*
 * Exposes server operations to connected clients over SignalR. Most methods forward their
 * arguments to an injected domain service and return its result unchanged; the add, update and
 * delete methods also push a notification to every other connection. A static map from terminal id
 * to connection id is filled on connect and emptied on disconnect. It is shared by all hub
 * instances and read by the connected-terminal query. The release-management methods read version
 * information, compare the latest update package of each application type, and can copy a server
 * package, hand it to Velopack and then stop the host.
 */
using EFCoreSecondLevelCacheInterceptor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using NuGet.Versioning;
using Reporting.Interfaces;
using Shared.Common.Dtos;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Interfaces;
using Shared.Services;
using Velopack;
using SemanticVersion = Velopack.SemanticVersion;

namespace Server.Hubs
{
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {
        /// <summary>
        /// Each service field is assigned once in the constructor and never reassigned. Calls on it
        /// go straight to the injected implementation.
        /// </summary>
        private readonly ILogger<ApiHub> _logger;
        private readonly IHostApplicationLifetime _hostApplicationLifetime;
        private readonly IAddressService _addressService;
        private readonly IAppHelperService _appHelperService;
        private readonly IAuthService _authService;
        private readonly IBOMService _bomService;
        private readonly ICarrierService _carrierService;
        private readonly IJalmeRelService _jalmeRelService;
        private readonly ICompanyService _companyService;
        private readonly ICountryService _countryService;
        private readonly ICustomerService _customerService;
        private readonly IDiagnosticsService _diagnosticsService;
        private readonly IDocumentService _documentService;
        private readonly IDocumentLeaseStore _documentLeaseStore;
        private readonly IDocumentLineService _documentLineService;
        private readonly IDocumentLineAllocationService _documentLineAllocationService;
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IDriverService _driverService;
        private readonly IEFCacheServiceProvider _efCacheServiceProvider;
        private readonly IEggDefectService _eggDefectService;
        private readonly IEggGraderProductionSystemMappingService _eggGraderProductionSystemMappingService;
        private readonly IEggGraderService _eggGraderService;
        private readonly IEggGraderProductService _eggGraderProductService;
        private readonly IEggGraderTypeService _eggGraderTypeService;
        private readonly IEggGradeService _eggGradeService;
        private readonly IEggProducerSiteService _eggProducerSiteService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IEggSizeService _eggSizeService;
        private readonly IEmployeeService _employeeService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly IInventoryService _inventoryService;
        private readonly ILocationService _locationService;
        private readonly ILocationTypeService _locationTypeService;
        private readonly ILotService _lotService;
        private readonly ILotTypeService _lotTypeService;
        private readonly IOfflineShipmentService _offlineShipmentService;
        private readonly IPackagingMaterialService _packagingMaterialService;
        private readonly IPackagingMaterialTypeService _packagingMaterialTypeService;
        private readonly IPackSpecService _packSpecService;
        private readonly IPackSpecLevelService _packSpecLevelService;
        private readonly IPackSpecMaterialService _packSpecMaterialService;
        private readonly IPackSpecProductService _packSpecProductService;
        private readonly IProductService _productService;
        private readonly IProductPackagingService _productPackagingService;
        private readonly IProductTypeService _productTypeService;
        private readonly IProductEggSizeMappingService _ProductEggSizeMappingService;
        private readonly IProductHandlingUnitTypeMappingService _productHandlingUnitTypeMappingService;
        private readonly IProductionBatchService _productionBatchService;
        private readonly IProductionRunService _productionRunService;
        private readonly IProductionRunStatusService _productionRunStatusService;
        private readonly IProductionRunSupplyStatusService _productionRunSupplyStatusService;
        private readonly IProductionStateService _productionStateService;
        private readonly IReportFileService _reportFileService;
        private readonly ISequenceCounterService _sequenceCounterService;
        private readonly ISeriesService _seriesService;
        private readonly IStockTrackingTypeService _stockTrackingTypeService;
        private readonly ISupplierService _supplierService;
        private readonly ITerminalService _terminalService;
        private readonly ITerminalScreenService _terminalScreenService;
        private readonly ITerminalStateService _terminalStateService;
        private readonly ITerminalTemplateService _terminalTemplateService;
        private readonly ITerminalTemplateScreenService _terminalTemplateScreenService;
        private readonly ITerminalTypeService _terminalTypeService;
        private readonly ITerminalPrinterService _terminalPrinterService;
        private readonly ITradeLotService _tradeLotService;
        private readonly IUOMService _uomService;
        private readonly IUOMCategoryService _uomCategoryService;
        private readonly IUserService _userService;
        private readonly IVehicleService _vehicleService;
        /// <summary>
        /// Unlike the other dependencies this is a concrete type, not an interface. It supplies the
        /// latest update package per application type.
        /// </summary>
        private readonly VelopackService _velopackService;

        /// <summary>
        /// Static so the map outlives a single hub instance, since SignalR creates a hub instance
        /// per invocation. Each key is a terminal id and each value the connection currently
        /// serving it. A reconnect for the same terminal replaces the old value, so a terminal maps
        /// to at most one connection.
        /// </summary>
        private static ConcurrentDictionary<Guid, string> _terminalConnections = [];

        /// <summary>
        /// Only stores the injected services; nothing is validated or called here.
        /// </summary>
        public ApiHub(ILogger<ApiHub> logger, IHostApplicationLifetime hostApplicationLifetime, IAddressService addressService, IAppHelperService appHelperService, IAuthService authService, IBOMService bomService, ICarrierService carrierService, IJalmeRelService jalmeRelService, ICompanyService companyService, ICountryService countryService, ICustomerService customerService, IDiagnosticsService diagnosticsService, IDocumentService documentService, IDocumentLeaseStore documentLeaseStore, IDocumentLineService documentLineService, IDocumentLineAllocationService documentLineAllocationService, IDocumentStatusService documentStatusService, IDocumentTypeService documentTypeService, IDocumentTypeDocumentStatusMappingService documentTypeDocumentStatusMappingService, IDriverService driverService, IEFCacheServiceProvider efCacheServiceProvider, IEggDefectService eggDefectService, IEggGraderProductionSystemMappingService eggGraderProductionSystemMappingService, IEggGraderService eggGraderService, IEggGraderProductService eggGraderProductService, IEggGraderTypeService eggGraderTypeService, IEggGradeService eggGradeService, IEggProducerSiteService eggProducerSiteService, IEggProductionSystemService eggProductionSystemService, IEggSizeService eggSizeService, IEmployeeService employeeService, IHandlingUnitTypeService handlingUnitTypeService, IHandlingUnitService handlingUnitService, IInventoryService inventoryService, ILocationService locationService, ILocationTypeService locationTypeService, ILotService lotService, ILotTypeService lotTypeService, IOfflineShipmentService offlineShipmentService, IPackagingMaterialService packagingMaterialService, IPackagingMaterialTypeService packagingMaterialTypeService, IPackSpecLevelService packSpecLevelService, IPackSpecMaterialService packSpecMaterialService, IPackSpecProductService packSpecProductService, IPackSpecService packSpecService, IProductHandlingUnitTypeMappingService productHandlingUnitTypeMappingService, IProductPackagingService productPackagingService, IProductTypeService productTypeService, IProductionBatchService productionBatchService, IProductionRunService productionRunService, IProductionRunStatusService productionRunStatusService, IProductionRunSupplyStatusService productionRunSupplyStatusService, IProductionStateService productionStateService, IProductEggSizeMappingService ProductEggSizeMappingService, IProductService productService, ISequenceCounterService sequenceCounterService, ISeriesService seriesService, IStockTrackingTypeService stockTrackingTypeService, ISupplierService supplierService, ITerminalService terminalService, ITerminalTypeService terminalTypeService, ITerminalScreenService terminalScreenService, ITerminalStateService terminalStateService, ITerminalTemplateService terminalTemplateService, ITerminalTemplateScreenService terminalTemplateScreenService, ITerminalPrinterService terminalPrinterService, ITradeLotService tradeLotService, IUOMService uomService, IUOMCategoryService uomCategoryService, IUserService userService, IVehicleService vehicleService, VelopackService velopackService, IReportFileService reportFileService)
        {
            _logger = logger;
            _hostApplicationLifetime = hostApplicationLifetime;
            _addressService = addressService;
            _appHelperService = appHelperService;
            _authService = authService;
            _bomService = bomService;
            _carrierService = carrierService;
            _jalmeRelService = jalmeRelService;
            _companyService = companyService;
            _countryService = countryService;
            _customerService = customerService;
            _diagnosticsService = diagnosticsService;
            _documentService = documentService;
            _documentLeaseStore = documentLeaseStore;
            _documentLineService = documentLineService;
            _documentLineAllocationService = documentLineAllocationService;
            _documentStatusService = documentStatusService;
            _documentTypeService = documentTypeService;
            _documentTypeDocumentStatusMappingService = documentTypeDocumentStatusMappingService;
            _driverService = driverService;
            _efCacheServiceProvider = efCacheServiceProvider;
            _eggDefectService = eggDefectService;
            _eggGraderProductionSystemMappingService = eggGraderProductionSystemMappingService;
            _eggGraderService = eggGraderService;
            _eggGraderProductService = eggGraderProductService;
            _eggGraderTypeService = eggGraderTypeService;
            _eggGradeService = eggGradeService;
            _eggProducerSiteService = eggProducerSiteService;
            _eggProductionSystemService = eggProductionSystemService;
            _eggSizeService = eggSizeService;
            _employeeService = employeeService;
            _handlingUnitService = handlingUnitService;
            _handlingUnitTypeService = handlingUnitTypeService;
            _inventoryService = inventoryService;
            _productHandlingUnitTypeMappingService = productHandlingUnitTypeMappingService;
            _locationService = locationService;
            _locationTypeService = locationTypeService;
            _lotService = lotService;
            _lotTypeService = lotTypeService;
            _offlineShipmentService = offlineShipmentService;
            _packagingMaterialService = packagingMaterialService;
            _packagingMaterialTypeService = packagingMaterialTypeService;
            _packSpecLevelService = packSpecLevelService;
            _packSpecMaterialService = packSpecMaterialService;
            _packSpecProductService = packSpecProductService;
            _packSpecService = packSpecService;
            _productPackagingService = productPackagingService;
            _productTypeService = productTypeService;
            _ProductEggSizeMappingService = ProductEggSizeMappingService;
            _productService = productService;
            _productionBatchService = productionBatchService;
            _productionRunService = productionRunService;
            _productionRunStatusService = productionRunStatusService;
            _productionRunSupplyStatusService = productionRunSupplyStatusService;
            _productionStateService = productionStateService;
            _sequenceCounterService = sequenceCounterService;
            _seriesService = seriesService;
            _stockTrackingTypeService = stockTrackingTypeService;
            _supplierService = supplierService;
            _terminalService = terminalService;
            _terminalScreenService = terminalScreenService;
            _terminalStateService = terminalStateService;
            _terminalTemplateService = terminalTemplateService;
            _terminalTemplateScreenService = terminalTemplateScreenService;
            _terminalTypeService = terminalTypeService;
            _terminalPrinterService = terminalPrinterService;
            _tradeLotService = tradeLotService;
            _uomService = uomService;
            _uomCategoryService = uomCategoryService;
            _userService = userService;
            _vehicleService = vehicleService;
            _velopackService = velopackService;
            _reportFileService = reportFileService;
        }

        /// <summary>
        /// Registers a connection as a terminal only when the client passed a TerminalId query
        /// value. Plain clients connect without being tracked.
        /// </summary>
        public override async Task OnConnectedAsync()
        {
            await base.OnConnectedAsync();

            var httpContext = Context.GetHttpContext();
            // Without an HTTP context there is no query string to read, so the connection stays
            // untracked.
            if (httpContext == null) { return; }

            // A missing query key yields an empty string rather than null, which the whitespace
            // check below treats as "not a terminal".
            string? terminalIdString = httpContext.Request.Query["TerminalId"].ToString();
            if (string.IsNullOrWhiteSpace(terminalIdString)) { return; }
            // The Guid constructor throws FormatException for a value that is not a GUID. That
            // happens after the base connect has already run.
            Guid terminalId = new Guid(terminalIdString);

            // Both statements leave the entry pointing at this connection. If terminal A was on
            // connection c1 and reconnects as c2, the entry becomes A → c2.
            _terminalConnections[terminalId] = Context.ConnectionId;
            _terminalConnections.AddOrUpdate(terminalId, Context.ConnectionId, (key, oldValue) => Context.ConnectionId);

            // The mapping is kept even when no terminal record exists; only the broadcast depends
            // on the lookup.
            var terminal = await _terminalService.FindByIdAsync(terminalId);
            if (terminal != null)
            {
                // Sent to every connection except this one, and not awaited, so connect completes
                // without waiting for delivery.
                Clients.Others.Terminal_Connected(terminal);
            }
        }

        /// <summary>
        /// Removes every terminal entry whose value is this connection and announces each removal
        /// to the other clients.
        /// </summary>
        public override async Task OnDisconnectedAsync(Exception? exception)
        {
            await base.OnDisconnectedAsync(exception);

            // Matching ids are collected first, so the awaited lookups and removals below run
            // after the scan over the map.
            var terminalIds = new List<Guid>();
            foreach (var kvp in _terminalConnections)
            {
                // Only entries still holding this connection id match. If terminal A reconnected
                // as c2 before c1's disconnect arrived, A → c2 is left untouched when c1
                // disconnects.
                if (kvp.Value == Context.ConnectionId)
                {
                    terminalIds.Add(kvp.Key);
                }
            }

            foreach (var terminalId in terminalIds)
            {
                // TryRemove succeeds quietly or returns false if the entry is already gone, so a
                // concurrent removal does not throw.
                _terminalConnections.TryRemove(terminalId, out _);

                var terminal = await _terminalService.FindByIdAsync(terminalId);
                if (terminal != null)
                {
                    // As on connect, the notice goes only to other connections and only for
                    // terminals found in the store.
                    Clients.Others.Terminal_Disconnected(terminal);
                }
            }
        }

        #region ReleaseManagement

        /// <summary>
        /// Drops every entry in the EF Core second-level cache, so later queries read from the
        /// database again. The method has no await and completes synchronously.
        /// </summary>
        public async Task Cache_ClearServerCacheAsync()
        {
            _efCacheServiceProvider.ClearAllCachedEntries();
        }

        /// <summary>
        /// Returns the id held by the app helper service for this running server instance.
        /// </summary>
        public async Task<Guid> Release_GetInstanceIdAsync()
        {
            return _appHelperService.InstanceId;
        }

        /// <summary>
        /// ToFullString keeps any prerelease label and metadata of the running version.
        /// </summary>
        public Task<SemanticVersionDto> Release_GetServerVersionAsync()
        {
            var version = _appHelperService.RuntimeVersion;
            var dto = new SemanticVersionDto { Version = version.ToFullString() };
            return Task.FromResult(dto);
        }

        /// <summary>
        /// Reports an update only when every ApplicationType has a latest package and all of them
        /// carry the same version. For example, Server 1.4.0 and every other type 1.4.0 gives
        /// "1.4.0". If any type has 1.3.0, the result is null.
        /// </summary>
        public async Task<SemanticVersionDto?> Release_CheckForServerUpdatesAsync()
        {
            SemanticVersion? semanticVersion = null;
            foreach (ApplicationType applicationType in Enum.GetValues(typeof(ApplicationType)))
            {
                var asset = await _velopackService.GetLatestUpdatePackage(applicationType);
                // One application type without a package is enough to report no update.
                if (asset == null) { return null; }

                // The first package sets the reference version; each later package must equal it.
                if (semanticVersion == null)
                {
                    semanticVersion = asset.Version;
                }
                else if (semanticVersion != asset.Version)
                {
                    return null;
                }
            }

            // Rebuilds the version from major, minor and patch only, so a shared package version
            // 1.4.0-beta.2 is reported as "1.4.0".
            var version = new SemanticVersion(semanticVersion.Major, semanticVersion.Minor, semanticVersion.Patch);
            var dto = new SemanticVersionDto { Version = version.ToFullString() };
            return dto;
        }

        /// <summary>
        /// Installs the latest server package when its version equals the requested one. Returns
        /// true once the install has been scheduled, and false when no package exists or the
        /// versions differ.
        /// </summary>
        public async Task<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto semanticVersionDto)
        {
            // An unparsable version string throws a plain Exception to the caller rather than
            // returning false.
            if (!SemanticVersion.TryParse(semanticVersionDto.Version, out var semanticVersion))
            {
                throw new Exception("Não foi possivel deserializar a versao");
            }

            // Only the Server package is checked here, even though the check method compared all
            // application types.
            var asset = await _velopackService.GetLatestUpdatePackage(ApplicationType.Server);
            if (asset == null)
            {
                _logger.LogInformation($"ApplyServerUpdateAsync ({semanticVersion}) - asset is null");
                return false;
            }

            // The comparison uses the full version. A request of "1.4.0" against a package
            // 1.4.0-beta.2 therefore logs a mismatch and returns false.
            if (asset.Version != semanticVersion)
            {
                _logger.LogInformation($"ApplyServerUpdateAsync ({semanticVersion}) - version mismatch: {asset.Version}");
                return false;
            }

            // Copies the package from the Server subfolder of the updates directory into the
            // packages folder of the permanent directory, overwriting any file of the same name.
            string sourcePath = Path.Join(_appHelperService.UpdatesDirectory, ApplicationType.Server.ToString(), asset.FileName);
            string destinationPath = Path.Join(_appHelperService.PermanentDirectory, "packages", asset.FileName);
            File.Copy(sourcePath, destinationPath, true);

            // Path.GetFullPath resolves the bare package file name against the process's current
            // directory, and the update manager is created with that path.
            var mgr = new UpdateManager(Path.GetFullPath(asset.FileName));

            // The work runs on a background task that is not awaited, so the method returns true
            // before the update starts. The 500 ms delay comes first, leaving time for the reply
            // to go out.
            Task.Run(async () =>
            {
                await Task.Delay(500);
                // Starts the Velopack updater, which waits for this process to exit, applies the
                // package without UI and restarts the application.
                mgr.WaitExitThenApplyUpdates(asset, silent: true, restart: true);
                // Asks the host to shut down, which lets the waiting updater proceed.
                _hostApplicationLifetime.StopApplication();
            });

            return true;
        }
        #endregion

        #region FrontHub

        /// <summary>
        /// Returns a snapshot of the terminal ids in the static map at the time of the call.
        /// Connects and disconnects after that are not reflected in the list.
        /// </summary>
        public async Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync()
        {
            var terminalIds = await Task.FromResult(_terminalConnections.Keys.ToList());
            return terminalIds;
        }
        #endregion

        #region AuthHub

        /// <summary>
        /// The hub adds nothing to authentication; the service's result, success or not, is passed
        /// back as is.
        /// </summary>
        public async Task<AuthLoginResult> Auth_Login(string username, string password)
        {
            var result = await _authService.Login(username, password);
            return result;
        }

        /// <summary>
        /// Same pass-through as the username login, keyed only by the PIN code.
        /// </summary>
        public async Task<AuthLoginResult> Auth_LoginWithPinCode(string pinCode)
        {
            var result = await _authService.LoginWithPinCode(pinCode);
            return result;
        }
        #endregion

        #region AddressHub

        /// <summary>
        /// Includes and the deleted flag are handed to the service unchanged; no notification is
        /// sent for reads.
        /// </summary>
        public async Task<List<Address>> Address_GetAllAsync(string[] includes = null, bool includeDeleted = false)
        {
            var addresses = await _addressService.GetAllAsync(includes, includeDeleted);
            return addresses;
        }
        #endregion

        #region CarrierHub

        /// <summary>
        /// Returns null when the service finds no carrier with that id.
        /// </summary>
        public async Task<Carrier?> Carrier_FindByIdAsync(Guid id, string[] includes = null)
        {
            var carrier = await _carrierService.FindByIdAsync(id, includes);
            return carrier;
        }

        public async Task<Carrier?> Carrier_FindByCodeAsync(string code, string[] includes = null)
        {
            var carrier = await _carrierService.FindByCodeAsync(code, includes);
            return carrier;
        }

        public async Task<Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, string[] includes = null)
        {
            var carrier = await _carrierService.FindByVatNumberAsync(vatNumber, includes);
            return carrier;
        }

        /// <summary>
        /// Search text, filter and includes default to null and are passed through; the service
        /// decides how nulls are treated.
        /// </summary>
        public async Task<List<Carrier>> Carrier_GetAllAsync(string search = null, CarrierFilter filter = null, string[] includes = null, bool includeDeleted = false)
        {
            var carriers = await _carrierService.GetAllAsync(search, filter, includes, includeDeleted);
            return carriers;
        }

        /// <summary>
        /// Passes the timestamp unchanged to the service, which returns carriers changed since
        /// then, for clients that sync incrementally.
        /// </summary>
        public async Task<List<Carrier>> Carrier_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
        {
            var carriers = await _carrierService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return carriers;
        }

        /// <summary>
        /// Pages by the CarrierFilter, whereas the variant below orders by client-supplied criteria
        /// instead of filtering.
        /// </summary>
        public async Task<PaginatedResult<Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, CarrierFilter filter = null, string[] includes = null)
        {
            var paginatedCarriers = await _carrierService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
            return paginatedCarriers;
        }

        public async Task<PaginatedResult<Carrier>> Carrier_GetPaginated2Async(int pageNumber, int pageSize, string search = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[] includes = null)
        {
            // Turns each serializable criterion into a typed Carrier ordering. A null list stays
            // null through the ?. operator, leaving the order to the service.
            var orderCriterions = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();

            var paginatedCarriers = await _carrierService.GetPaginated2Async(pageNumber, pageSize, search, orderCriterions, includes);
            return paginatedCarriers;
        }

        /// <summary>
        /// First carrier under the converted ordering, or null as returned by the service.
        /// </summary>
        public async Task<Carrier?> Carrier_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[] includes = null)
        {
            var orderCriterions = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();

            var carrier = await _carrierService.GetFirstAsync(orderCriterions, includes);
            return carrier;
        }

        /// <summary>
        /// Mirror of the first-record lookup, taking the last carrier under the same ordering.
        /// </summary>
        public async Task<Carrier?> Carrier_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[] includes = null)
        {
            var orderCriterions = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();

            var carrier = await _carrierService.GetLastAsync(orderCriterions, includes);
            return carrier;
        }

        /// <summary>
        /// Steps from currentId to the following carrier. The same criteria must be sent as for
        /// first and last for the navigation to be consistent.
        /// </summary>
        public async Task<Carrier?> Carrier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[] includes = null)
        {
            var orderCriterions = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();

            var carrier = await _carrierService.GetNextAsync(currentId, orderCriterions, includes);
            return carrier;
        }

        /// <summary>
        /// Steps back from currentId under the supplied ordering, the counterpart of the
        /// next-record lookup.
        /// </summary>
        public async Task<Carrier?> Carrier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[] includes = null)
        {
            var orderCriterions = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();

            var carrier = await _carrierService.GetPreviousAsync(currentId, orderCriterions, includes);
            return carrier;
        }

        /// <summary>
        /// The caller learns the new id from the return value; every other connection receives it
        /// through Carrier_Created.
        /// </summary>
        public async Task<Guid> Carrier_AddAsync(Carrier carrier)
        {
            var carrierId = await _carrierService.AddAsync(carrier);
            Clients.Others.Carrier_Created(carrierId);
            return carrierId;
        }

        /// <summary>
        /// Broadcasts the id returned by the service, not the id on the incoming entity.
        /// </summary>
        public async Task<Guid> Carrier_UpdateAsync(Carrier carrier)
        {
            var carrierId = await _carrierService.UpdateAsync(carrier);
            Clients.Others.Carrier_Updated(carrierId);
            return carrierId;
        }

        /// <summary>
        /// The Deleted notice is sent whether the service reports success or not. Id must be set:
        /// Value throws InvalidOperationException when it is null, after the delete call has
        /// already run.
        /// </summary>
        public async Task<bool> Carrier_DeleteAsync(Carrier carrier)
        {
            var success = await _carrierService.DeleteAsync(carrier);
            Clients.Others.Carrier_Deleted(carrier.Id!.Value);
            return success;
        }
        #endregion

        #region CompanyHub

        /// <summary>
        /// Takes no id, so the service decides which single company record to return.
        /// </summary>
        public async Task<Company?> Company_GetAsync()
        {
            var company = await _companyService.GetAsync();
            return company;
        }

        /// <summary>
        /// Other connections get the company id from the service so they can reload it.
        /// </summary>
        public async Task<Guid> Company_UpdateAsync(Company company)
        {
            var companyId = await _companyService.UpdateAsync(company);
            Clients.Others.Company_Updated(companyId);
            return companyId;
        }
        #endregion

        #region BOMHub

        /// <summary>
        /// Read-only lookup; includes pass through to the service, and null comes back when nothing
        /// matches.
        /// </summary>
        public async Task<BOM?> BOM_FindByIdAsync(Guid id, string[] includes = null)
        {
            var bom = await _bomService.FindByIdAsync(id, includes);
            return bom;
        }
        #endregion

    }
}
