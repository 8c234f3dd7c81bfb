/*
 * Mirrors server change notices into the local store. Each override awaits one or more
 * DBSyncManager sync methods through the UI thread helper, then calls the base handler, so
 * whatever the base class triggers runs after the local data is refreshed. The Product and
 * TerminalTemplate handlers chain several syncs in a fixed order. The batched *_Changed handlers
 * pass their three id lists to the base class unchanged.
 */
using BarnEntry.Managers;
using Shared.Client.Hubs;
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;

namespace BarnEntry.Hubs;

/// <summary>
/// Reacts to server change notifications by resyncing the local copy of the affected entity set
/// before letting the base class handle the event. The entity id is not used for the sync itself,
/// so every handler refreshes its whole set rather than the single changed record. Notices come
/// on SignalR's thread; each sync runs on the UI thread, where the screens and SyncAll use the same
/// local database context.
/// </summary>
public class ApiHubClient : BaseApiHubClient
{
    /// <summary>
    /// Each handler passes one of this manager's methods as a method group, so the helper, not this
    /// class, invokes it.
    /// </summary>
    private readonly DBSyncManager _dbSyncManager;
    /// <summary>
    /// Awaiting each call on this helper keeps the syncs of one handler in strict sequence.
    /// </summary>
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Only the event store goes to the base class; the sync manager and thread helper are used by
    /// these overrides alone.
    /// </summary>
    public ApiHubClient(IEntityEventStore entityEventStore, DBSyncManager dbSyncManager, IUIThreadHelper uiThreadHelper) : base(entityEventStore)
    {
        _dbSyncManager = dbSyncManager;
        _uiThreadHelper = uiThreadHelper;
    }

    #region Carrier

    /// <summary>
    /// The sync is awaited first, so if it faults, the exception propagates and the base
    /// Carrier_Created never runs; every handler below follows the same order.
    /// </summary>
    public override async Task Carrier_Created(Guid carrier)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncCarriers);
        await base.Carrier_Created(carrier);
    }

    /// <summary>
    /// The carrier id goes to the base handler unchanged after the whole carrier set has been
    /// refreshed.
    /// </summary>
    public override async Task Carrier_Updated(Guid carrier)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncCarriers);
        await base.Carrier_Updated(carrier);
    }

    /// <summary>
    /// A delete runs the same full SyncCarriers as a create or update, and nothing here removes a
    /// record by id.
    /// </summary>
    public override async Task Carrier_Deleted(Guid carrier)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncCarriers);
        await base.Carrier_Deleted(carrier);
    }
    #endregion

    #region Company

    /// <summary>
    /// Company has only an update override in this class, and it calls SyncCompany before the base
    /// handler.
    /// </summary>
    public override async Task Company_Updated(Guid company)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncCompany);
        await base.Company_Updated(company);
    }
    #endregion

    #region Customer

    /// <summary>
    /// Create, update and delete all call SyncCustomers, so these three handlers differ only in the
    /// base method they forward to.
    /// </summary>
    public override async Task Customer_Created(Guid customer)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncCustomers);
        await base.Customer_Created(customer);
    }

    public override async Task Customer_Updated(Guid customer)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncCustomers);
        await base.Customer_Updated(customer);
    }

    public override async Task Customer_Deleted(Guid customer)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncCustomers);
        await base.Customer_Deleted(customer);
    }
    #endregion

    #region Document

    /// <summary>
    /// Documents have only create and update overrides here, so no document deletion notice
    /// triggers a local sync in this class.
    /// </summary>
    public override async Task Document_Created(Guid document)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncDocuments);
        await base.Document_Created(document);
    }

    public override async Task Document_Updated(Guid document)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncDocuments);
        await base.Document_Updated(document);
    }
    #endregion

    #region Driver

    public override async Task Driver_Created(Guid driver)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncDrivers);
        await base.Driver_Created(driver);
    }

    public override async Task Driver_Updated(Guid driver)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncDrivers);
        await base.Driver_Updated(driver);
    }

    public override async Task Driver_Deleted(Guid driver)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncDrivers);
        await base.Driver_Deleted(driver);
    }

    /// <summary>
    /// For a batched notice, one SyncDrivers run covers every id in all three lists, and it runs
    /// even when every list is empty.
    /// </summary>
    public override async Task Drivers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncDrivers);
        await base.Drivers_Changed(createdIds, updatedIds, deletedIds);
    }
    #endregion

    #region Employee

    /// <summary>
    /// Employee handlers follow the same pattern, with a full SyncEmployees before each base call.
    /// </summary>
    public override async Task Employee_Created(Guid employee)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncEmployees);
        await base.Employee_Created(employee);
    }

    public override async Task Employee_Deleted(Guid employee)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncEmployees);
        await base.Employee_Deleted(employee);
    }

    public override async Task Employee_Updated(Guid employee)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncEmployees);
        await base.Employee_Updated(employee);
    }

    /// <summary>
    /// However many ids arrive, the batch costs one sync; five created and two deleted ids still
    /// mean one SyncEmployees call.
    /// </summary>
    public override async Task Employees_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncEmployees);
        await base.Employees_Changed(createdIds, updatedIds, deletedIds);
    }
    #endregion

    #region HandlingUnitType

    /// <summary>
    /// Only SyncHandlingUnitTypes runs; the product mappings are resynced by the Product and
    /// mapping handlers, not by these.
    /// </summary>
    public override async Task HandlingUnitType_Created(Guid handlingUnitType)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncHandlingUnitTypes);
        await base.HandlingUnitType_Created(handlingUnitType);
    }

    public override async Task HandlingUnitType_Updated(Guid handlingUnitType)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncHandlingUnitTypes);
        await base.HandlingUnitType_Updated(handlingUnitType);
    }

    public override async Task HandlingUnitType_Deleted(Guid handlingUnitType)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncHandlingUnitTypes);
        await base.HandlingUnitType_Deleted(handlingUnitType);
    }
    #endregion

    #region Location

    /// <summary>
    /// Each location notice reloads the whole location set before the base handler sees the id.
    /// </summary>
    public override async Task Location_Created(Guid location)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncLocations);
        await base.Location_Created(location);
    }

    public override async Task Location_Deleted(Guid location)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncLocations);
        await base.Location_Deleted(location);
    }

    public override async Task Location_Updated(Guid location)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncLocations);
        await base.Location_Updated(location);
    }
    #endregion

    #region Lot

    /// <summary>
    /// Lot create, update and delete each run one full SyncLots.
    /// </summary>
    public override async Task Lot_Created(Guid lot)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncLots);
        await base.Lot_Created(lot);
    }

    public override async Task Lot_Updated(Guid lot)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncLots);
        await base.Lot_Updated(lot);
    }

    public override async Task Lot_Deleted(Guid lot)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncLots);
        await base.Lot_Deleted(lot);
    }
    #endregion

    #region PackSpec

    /// <summary>
    /// PackSpec notices resync pack specs only; SyncPackSpecProducts runs from the Product
    /// handlers, not from here.
    /// </summary>
    public override async Task PackSpec_Created(Guid packSpec)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncPackSpecs);
        await base.PackSpec_Created(packSpec);
    }

    public override async Task PackSpec_Updated(Guid packSpec)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncPackSpecs);
        await base.PackSpec_Updated(packSpec);
    }

    public override async Task PackSpec_Deleted(Guid packSpec)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncPackSpecs);
        await base.PackSpec_Deleted(packSpec);
    }
    #endregion

    #region Product

    /// <summary>
    /// Three syncs run one after another, each awaited before the next begins: SyncProducts, then
    /// SyncProductHandlingUnitTypeMappings, then SyncPackSpecProducts. The base handler runs only
    /// after all three finish.
    /// </summary>
    public override async Task Product_Created(Guid product)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProducts);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProductHandlingUnitTypeMappings);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncPackSpecProducts);
        await base.Product_Created(product);
    }

    /// <summary>
    /// A product deletion runs the same three syncs in the same order as a create.
    /// </summary>
    public override async Task Product_Deleted(Guid product)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProducts);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProductHandlingUnitTypeMappings);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncPackSpecProducts);
        await base.Product_Deleted(product);
    }

    /// <summary>
    /// If SyncProductHandlingUnitTypeMappings faults, SyncPackSpecProducts and the base handler do
    /// not run, which leaves products refreshed but the other two sets as they were.
    /// </summary>
    public override async Task Product_Updated(Guid product)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProducts);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProductHandlingUnitTypeMappings);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncPackSpecProducts);
        await base.Product_Updated(product);
    }

    /// <summary>
    /// Unlike the single-product handlers above, the batched notice runs SyncProducts alone, so
    /// mappings and pack spec products are not refreshed on this path.
    /// </summary>
    public override async Task Products_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProducts);
        await base.Products_Changed(createdIds, updatedIds, deletedIds);
    }
    #endregion

    #region ProductHandlingUnitTypeMapping

    /// <summary>
    /// Mapping notices refresh only the mapping set; products and pack spec products stay as they
    /// are.
    /// </summary>
    public override async Task ProductHandlingUnitTypeMapping_Created(Guid productHandlingUnitTypeMappingId)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProductHandlingUnitTypeMappings);
        await base.ProductHandlingUnitTypeMapping_Created(productHandlingUnitTypeMappingId);
    }

    public override async Task ProductHandlingUnitTypeMapping_Updated(Guid productHandlingUnitTypeMappingId)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProductHandlingUnitTypeMappings);
        await base.ProductHandlingUnitTypeMapping_Updated(productHandlingUnitTypeMappingId);
    }

    public override async Task ProductHandlingUnitTypeMapping_Deleted(Guid productHandlingUnitTypeMappingId)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncProductHandlingUnitTypeMappings);
        await base.ProductHandlingUnitTypeMapping_Deleted(productHandlingUnitTypeMappingId);
    }
    #endregion

    #region ReportFile

    /// <summary>
    /// These notices carry a whole ReportFile rather than an id, yet SyncReportFiles still reloads
    /// every report file, and the object itself is only passed to the base handler.
    /// </summary>
    public override async Task ReportFile_Created(ReportFile reportFile)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncReportFiles);
        await base.ReportFile_Created(reportFile);
    }

    public override async Task ReportFile_Updated(ReportFile reportFile)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncReportFiles);
        await base.ReportFile_Updated(reportFile);
    }

    public override async Task ReportFile_Deleted(ReportFile reportFile)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncReportFiles);
        await base.ReportFile_Deleted(reportFile);
    }
    #endregion

    #region Series

    /// <summary>
    /// Series notices each trigger a full SyncSeries before forwarding the id.
    /// </summary>
    public override async Task Series_Created(Guid series)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncSeries);
        await base.Series_Created(series);
    }

    public override async Task Series_Deleted(Guid series)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncSeries);
        await base.Series_Deleted(series);
    }

    public override async Task Series_Updated(Guid series)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncSeries);
        await base.Series_Updated(series);
    }
    #endregion

    #region Supplier

    public override async Task Supplier_Created(Guid supplierId)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncSuppliers);
        await base.Supplier_Created(supplierId);
    }

    public override async Task Supplier_Updated(Guid supplierId)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncSuppliers);
        await base.Supplier_Updated(supplierId);
    }

    public override async Task Supplier_Deleted(Guid supplierId)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncSuppliers);
        await base.Supplier_Deleted(supplierId);
    }

    /// <summary>
    /// The batched supplier notice runs SyncSuppliers once, whatever the sizes of the three lists.
    /// </summary>
    public override async Task Suppliers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncSuppliers);
        await base.Suppliers_Changed(createdIds, updatedIds, deletedIds);
    }
    #endregion

    #region Terminal

    /// <summary>
    /// Every terminal notice resyncs all terminals; the id is not compared with this app's own
    /// TerminalId.
    /// </summary>
    public override async Task Terminal_Created(Guid terminal)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminals);
        await base.Terminal_Created(terminal);
    }

    public override async Task Terminal_Deleted(Guid terminal)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminals);
        await base.Terminal_Deleted(terminal);
    }

    public override async Task Terminal_Updated(Guid terminal)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminals);
        await base.Terminal_Updated(terminal);
    }
    #endregion

    #region TerminalTemplate

    /// <summary>
    /// SyncTerminalTemplates finishes before SyncTerminalTemplateScreens starts, and both finish
    /// before the base handler runs.
    /// </summary>
    public override async Task TerminalTemplate_Created(Guid terminalTemplate)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminalTemplates);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminalTemplateScreens);
        await base.TerminalTemplate_Created(terminalTemplate);
    }

    public override async Task TerminalTemplate_Updated(Guid terminalTemplate)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminalTemplates);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminalTemplateScreens);
        await base.TerminalTemplate_Updated(terminalTemplate);
    }

    /// <summary>
    /// A template deletion runs the same two syncs, in the same order, as a create or update.
    /// </summary>
    public override async Task TerminalTemplate_Deleted(Guid terminalTemplate)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminalTemplates);
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncTerminalTemplateScreens);
        await base.TerminalTemplate_Deleted(terminalTemplate);
    }
    #endregion

    #region UOM

    /// <summary>
    /// Unit-of-measure notices resync only the UOM set.
    /// </summary>
    public override async Task UOM_Created(Guid uom)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncUOMs);
        await base.UOM_Created(uom);
    }

    public override async Task UOM_Deleted(Guid uom)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncUOMs);
        await base.UOM_Deleted(uom);
    }

    public override async Task UOM_Updated(Guid uom)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncUOMs);
        await base.UOM_Updated(uom);
    }
    #endregion

    #region User

    /// <summary>
    /// User create, delete and update each reload all users before the base call.
    /// </summary>
    public override async Task User_Created(Guid user)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncUsers);
        await base.User_Created(user);
    }

    public override async Task User_Deleted(Guid user)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncUsers);
        await base.User_Deleted(user);
    }

    public override async Task User_Updated(Guid user)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncUsers);
        await base.User_Updated(user);
    }
    #endregion

    #region Vehicle

    /// <summary>
    /// Vehicle notices follow the single-sync pattern, with SyncVehicles awaited first.
    /// </summary>
    public override async Task Vehicle_Created(Guid vehicle)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncVehicles);
        await base.Vehicle_Created(vehicle);
    }

    public override async Task Vehicle_Deleted(Guid vehicle)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncVehicles);
        await base.Vehicle_Deleted(vehicle);
    }

    public override async Task Vehicle_Updated(Guid vehicle)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncVehicles);
        await base.Vehicle_Updated(vehicle);
    }

    /// <summary>
    /// One SyncVehicles covers the whole batch, and the three lists are passed on to the base
    /// handler unchanged.
    /// </summary>
    public override async Task Vehicles_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(_dbSyncManager.SyncVehicles);
        await base.Vehicles_Changed(createdIds, updatedIds, deletedIds);
    }
    #endregion
}
