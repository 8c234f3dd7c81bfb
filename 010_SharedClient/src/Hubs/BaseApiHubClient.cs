/*
 * Turns change notifications about entities into typed events and raises them through one shared
 * event store, so the rest of the client reacts to store events rather than to these calls. Each
 * single-entity method wraps the given key in a created, updated or deleted event parameterised by
 * the entity class and its key type. The bulk methods pass created, updated and deleted key lists
 * together in one event. The four print methods do no work here and fault with
 * NotSupportedException. Subclasses can override every virtual member to add behaviour or supply
 * printing.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;


namespace Shared.Client.Hubs;

/// <summary>
/// Holds no state of its own beyond the event store, so calls can arrive in any order and each one
/// only raises one event and awaits it.
/// </summary>
public class BaseApiHubClient : IApiHubClient, IApiHubClientAutoGen
{
    /// <summary>
    /// Protected, so subclasses that override a method can still raise the same event, or extra
    /// ones, through the store the base class uses.
    /// </summary>
    protected readonly IEntityEventStore _entityEventStore;
    /// <summary>
    /// The store is kept exactly as given; no method here checks it, so every raising method
    /// depends on a usable store being passed in.
    /// </summary>
    public BaseApiHubClient(IEntityEventStore entityEventStore)
    {
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Carrier_Created(id) builds EntityCreatedEvent&lt;Carrier, Guid&gt;(id) and awaits Raise with
    /// it; the type arguments alone tell listeners which entity kind changed. Only the key travels,
    /// so a listener needing the entity's data has to fetch it by that key. Any exception from
    /// Raise reaches the awaiting caller.
    /// </summary>
    public virtual async Task Carrier_Created(Guid carrierId) => await _entityEventStore.Raise(new EntityCreatedEvent<Carrier, Guid>(carrierId));


    public virtual async Task Carrier_Deleted(Guid carrierId) => await _entityEventStore.Raise(new EntityDeletedEvent<Carrier, Guid>(carrierId));


    public virtual async Task Carrier_Updated(Guid carrierId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Carrier, Guid>(carrierId));


    /// <summary>
    /// Company has only an updated event in this class, with no created or deleted counterpart, so
    /// company notifications arrive only as updates.
    /// </summary>
    public virtual async Task Company_Updated(Guid companyId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Company, Guid>(companyId));


    public virtual async Task Customer_Created(Guid customerId) => await _entityEventStore.Raise(new EntityCreatedEvent<Customer, Guid>(customerId));


    public virtual async Task Customer_Deleted(Guid customerId) => await _entityEventStore.Raise(new EntityDeletedEvent<Customer, Guid>(customerId));


    public virtual async Task Customer_Updated(Guid customerId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Customer, Guid>(customerId));


    /// <summary>
    /// Reports a batch for one entity type in a single event instead of one event per key. The
    /// three lists go to EntitiesChangedEvent in the same order, created, updated, deleted;
    /// swapping two arguments would silently mislabel the keys. For example, Customers_Changed([a],
    /// [], [b]) raises one event in which a is created and b is deleted.
    /// </summary>
    public virtual async Task Customers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds) => await _entityEventStore.Raise(new EntitiesChangedEvent<Customer, Guid>(createdIds, updatedIds, deletedIds));



    /// <summary>
    /// Documents get created and updated events here but no deleted event; removal of a document is
    /// not reported through this class.
    /// </summary>
    public virtual async Task Document_Created(Guid documentId) => await _entityEventStore.Raise(new EntityCreatedEvent<Document, Guid>(documentId));


    public virtual async Task Document_Updated(Guid documentId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));

    /// <summary>
    /// Unlike most methods, the three DocumentLease methods pass the whole lease object into
    /// dedicated event types rather than a key, so listeners get the lease data without a lookup.
    /// </summary>
    public virtual async Task DocumentLease_Created(DocumentLease documentLease) => await _entityEventStore.Raise(new DocumentLeaseCreatedEvent(documentLease));

    public virtual async Task DocumentLease_Updated(DocumentLease documentLease) => await _entityEventStore.Raise(new DocumentLeaseUpdatedEvent(documentLease));

    public virtual async Task DocumentLease_Deleted(DocumentLease documentLease) => await _entityEventStore.Raise(new DocumentLeaseDeletedEvent(documentLease));

    public virtual async Task Driver_Created(Guid driverId) => await _entityEventStore.Raise(new EntityCreatedEvent<Driver, Guid>(driverId));


    public virtual async Task Driver_Deleted(Guid driverId) => await _entityEventStore.Raise(new EntityDeletedEvent<Driver, Guid>(driverId));


    public virtual async Task Driver_Updated(Guid driverId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Driver, Guid>(driverId));


    /// <summary>
    /// Same batching as the other _Changed methods, here for Driver, with lists in created,
    /// updated, deleted order.
    /// </summary>
    public virtual async Task Drivers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds) => await _entityEventStore.Raise(new EntitiesChangedEvent<Driver, Guid>(createdIds, updatedIds, deletedIds));



    public virtual async Task EggGrader_Created(Guid eggGraderId) => await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader, Guid>(eggGraderId));


    public virtual async Task EggGrader_Deleted(Guid eggGraderId) => await _entityEventStore.Raise(new EntityDeletedEvent<EggGrader, Guid>(eggGraderId));


    public virtual async Task EggGrader_Updated(Guid eggGraderId) => await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(eggGraderId));


    public virtual async Task EggGraderProduct_Created(Guid eggGraderProductId) => await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct, Guid>(eggGraderProductId));


    public virtual async Task EggGraderProduct_Updated(Guid eggGraderProductId) => await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct, Guid>(eggGraderProductId));


    public virtual async Task EggGraderProduct_Deleted(Guid eggGraderProductId) => await _entityEventStore.Raise(new EntityDeletedEvent<EggGraderProduct, Guid>(eggGraderProductId));


    public virtual async Task EggProducerSite_Created(Guid eggProducerSiteId) => await _entityEventStore.Raise(new EntityCreatedEvent<EggProducerSite, Guid>(eggProducerSiteId));


    public virtual async Task EggProducerSite_Deleted(Guid eggProducerSiteId) => await _entityEventStore.Raise(new EntityDeletedEvent<EggProducerSite, Guid>(eggProducerSiteId));


    public virtual async Task EggProducerSite_Updated(Guid eggProducerSiteId) => await _entityEventStore.Raise(new EntityUpdatedEvent<EggProducerSite, Guid>(eggProducerSiteId));


    public virtual async Task EggSize_Created(Guid eggSizeId) => await _entityEventStore.Raise(new EntityCreatedEvent<EggSize, Guid>(eggSizeId));


    public virtual async Task EggSize_Updated(Guid eggSizeId) => await _entityEventStore.Raise(new EntityUpdatedEvent<EggSize, Guid>(eggSizeId));


    public virtual async Task EggSize_Deleted(Guid eggSizeId) => await _entityEventStore.Raise(new EntityDeletedEvent<EggSize, Guid>(eggSizeId));


    public virtual async Task Employee_Created(Guid employeeId) => await _entityEventStore.Raise(new EntityCreatedEvent<Employee, Guid>(employeeId));


    public virtual async Task Employee_Deleted(Guid employeeId) => await _entityEventStore.Raise(new EntityDeletedEvent<Employee, Guid>(employeeId));


    public virtual async Task Employee_Updated(Guid employeeId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Employee, Guid>(employeeId));


    public virtual async Task Employees_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds) => await _entityEventStore.Raise(new EntitiesChangedEvent<Employee, Guid>(createdIds, updatedIds, deletedIds));



    /// <summary>
    /// HandlingUnit has created and updated events only, while HandlingUnitType just below also has
    /// a deleted event.
    /// </summary>
    public virtual async Task HandlingUnit_Created(Guid handlingUnitId) => await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnit, Guid>(handlingUnitId));


    public virtual async Task HandlingUnit_Updated(Guid handlingUnitId) => await _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnit, Guid>(handlingUnitId));


    public virtual async Task HandlingUnitType_Created(Guid handlingUnitTypeId) => await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnitType, Guid>(handlingUnitTypeId));


    public virtual async Task HandlingUnitType_Updated(Guid handlingUnitTypeId) => await _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnitType, Guid>(handlingUnitTypeId));


    public virtual async Task HandlingUnitType_Deleted(Guid handlingUnitTypeId) => await _entityEventStore.Raise(new EntityDeletedEvent<HandlingUnitType, Guid>(handlingUnitTypeId));


    public virtual async Task Location_Created(Guid locationId) => await _entityEventStore.Raise(new EntityCreatedEvent<Location, Guid>(locationId));


    public virtual async Task Location_Deleted(Guid locationId) => await _entityEventStore.Raise(new EntityDeletedEvent<Location, Guid>(locationId));


    public virtual async Task Location_Updated(Guid locationId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(locationId));


    public virtual async Task Lot_Created(Guid lotId) => await _entityEventStore.Raise(new EntityCreatedEvent<Lot, Guid>(lotId));


    public virtual async Task Lot_Deleted(Guid lotId) => await _entityEventStore.Raise(new EntityDeletedEvent<Lot, Guid>(lotId));


    public virtual async Task Lot_Updated(Guid lotId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Lot, Guid>(lotId));


    /// <summary>
    /// OfflineShipment likewise has created and updated events only, with no deleted event raised
    /// from this class.
    /// </summary>
    public virtual async Task OfflineShipment_Created(Guid offlineShipmentId) => await _entityEventStore.Raise(new EntityCreatedEvent<OfflineShipment, Guid>(offlineShipmentId));


    public virtual async Task OfflineShipment_Updated(Guid offlineShipmentId) => await _entityEventStore.Raise(new EntityUpdatedEvent<OfflineShipment, Guid>(offlineShipmentId));

    public virtual async Task PackSpec_Created(Guid packSpecId) => await _entityEventStore.Raise(new EntityCreatedEvent<PackSpec, Guid>(packSpecId));


    public virtual async Task PackSpec_Deleted(Guid packSpecId) => await _entityEventStore.Raise(new EntityDeletedEvent<PackSpec, Guid>(packSpecId));


    public virtual async Task PackSpec_Updated(Guid packSpecId) => await _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec, Guid>(packSpecId));

    public virtual async Task Product_Created(Guid productId) => await _entityEventStore.Raise(new EntityCreatedEvent<Product, Guid>(productId));


    public virtual async Task Product_Deleted(Guid productId) => await _entityEventStore.Raise(new EntityDeletedEvent<Product, Guid>(productId));


    public virtual async Task Product_Updated(Guid productId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(productId));


    /// <summary>
    /// Batch variant for Product; single-key Product events above are separate, so a listener that
    /// needs every product change handles both the single events and this one.
    /// </summary>
    public virtual async Task Products_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds) => await _entityEventStore.Raise(new EntitiesChangedEvent<Product, Guid>(createdIds, updatedIds, deletedIds));



    /// <summary>
    /// The mapping between products and handling unit types is treated as an entity of its own,
    /// with its own Guid key and the full created, updated and deleted set.
    /// </summary>
    public virtual async Task ProductHandlingUnitTypeMapping_Created(Guid productHandlingUnitTypeMappingId) => await _entityEventStore.Raise(new EntityCreatedEvent<ProductHandlingUnitTypeMapping, Guid>(productHandlingUnitTypeMappingId));


    public virtual async Task ProductHandlingUnitTypeMapping_Updated(Guid productHandlingUnitTypeMappingId) => await _entityEventStore.Raise(new EntityUpdatedEvent<ProductHandlingUnitTypeMapping, Guid>(productHandlingUnitTypeMappingId));


    public virtual async Task ProductHandlingUnitTypeMapping_Deleted(Guid productHandlingUnitTypeMappingId) => await _entityEventStore.Raise(new EntityDeletedEvent<ProductHandlingUnitTypeMapping, Guid>(productHandlingUnitTypeMappingId));


    public virtual async Task ProductionRun_Created(Guid productionRunId) => await _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(productionRunId));


    public virtual async Task ProductionRun_Updated(Guid productionRunId) => await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));


    public virtual async Task ProductionRun_Deleted(Guid productionRunId) => await _entityEventStore.Raise(new EntityDeletedEvent<ProductionRun, Guid>(productionRunId));

    /// <summary>
    /// ReportFile events are keyed by string, not Guid: the method receives the whole report file
    /// but forwards only reportFile.Id, so the event's key type is string. Listeners filtering on
    /// Guid-keyed events will not see these.
    /// </summary>
    public virtual async Task ReportFile_Created(ReportFile reportFile) => await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile, string>(reportFile.Id));


    public virtual async Task ReportFile_Updated(ReportFile reportFile) => await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile, string>(reportFile.Id));


    public virtual async Task ReportFile_Deleted(ReportFile reportFile) => await _entityEventStore.Raise(new EntityDeletedEvent<ReportFile, string>(reportFile.Id));

    public virtual async Task Series_Created(Guid seriesId) => await _entityEventStore.Raise(new EntityCreatedEvent<Series, Guid>(seriesId));


    public virtual async Task Series_Deleted(Guid seriesId) => await _entityEventStore.Raise(new EntityDeletedEvent<Series, Guid>(seriesId));


    public virtual async Task Series_Updated(Guid seriesId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Series, Guid>(seriesId));


    public virtual async Task Supplier_Created(Guid supplierId) => await _entityEventStore.Raise(new EntityCreatedEvent<Supplier, Guid>(supplierId));


    public virtual async Task Supplier_Deleted(Guid supplierId) => await _entityEventStore.Raise(new EntityDeletedEvent<Supplier, Guid>(supplierId));


    public virtual async Task Supplier_Updated(Guid supplierId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Supplier, Guid>(supplierId));


    public virtual async Task Suppliers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds) => await _entityEventStore.Raise(new EntitiesChangedEvent<Supplier, Guid>(createdIds, updatedIds, deletedIds));



    public virtual async Task Terminal_Created(Guid terminalId) => await _entityEventStore.Raise(new EntityCreatedEvent<Terminal, Guid>(terminalId));


    public virtual async Task Terminal_Deleted(Guid terminalId) => await _entityEventStore.Raise(new EntityDeletedEvent<Terminal, Guid>(terminalId));


    public virtual async Task Terminal_Updated(Guid terminalId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Terminal, Guid>(terminalId));

    /// <summary>
    /// Always faults: because the method is async, the NotSupportedException is stored in the
    /// returned Task and surfaces when the caller awaits it, not at the call itself. A subclass
    /// must override this to print pallet labels; handlingUnitIdentifiers defaults to null.
    /// </summary>
    public virtual async Task<bool> Terminal_PrintPalletLabelsAsync(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        await Task.CompletedTask;
        throw new NotSupportedException();
    }

    /// <summary>
    /// Same unsupported behaviour as the pallet label method: the returned Task faults with
    /// NotSupportedException unless a subclass overrides it.
    /// </summary>
    public virtual async Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies)
    {
        await Task.CompletedTask;
        throw new NotSupportedException();
    }

    /// <summary>
    /// Offline variant keyed by offlineShippingId with optional ssccCodes; it faults with
    /// NotSupportedException in this class and needs an override to do anything.
    /// </summary>
    public virtual async Task<bool> Terminal_PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        await Task.CompletedTask;
        throw new NotSupportedException();
    }

    /// <summary>
    /// Faults with NotSupportedException like the other print methods; none of the four print
    /// methods raises an event through the store.
    /// </summary>
    public virtual async Task<bool> Terminal_PrintOfflineShipmentAsync(Guid offlineShippingId, string printer, string reportId, int numCopies)
    {
        await Task.CompletedTask;
        throw new NotSupportedException();
    }

    /// <summary>
    /// Terminal templates get the full created, updated and deleted set, keyed by Guid, separate
    /// from the terminal events above.
    /// </summary>
    public virtual async Task TerminalTemplate_Created(Guid terminalTemplateId) => await _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate, Guid>(terminalTemplateId));


    public virtual async Task TerminalTemplate_Deleted(Guid terminalTemplateId) => await _entityEventStore.Raise(new EntityDeletedEvent<TerminalTemplate, Guid>(terminalTemplateId));


    public virtual async Task TerminalTemplate_Updated(Guid terminalTemplateId) => await _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate, Guid>(terminalTemplateId));

    /// <summary>
    /// Not virtual, unlike the methods around it, so subclasses cannot override it; it passes the
    /// whole terminal object into a dedicated connection event rather than a key.
    /// </summary>
    public async Task Terminal_Connected(Terminal terminal) => await _entityEventStore.Raise(new TerminalConnectedEvent(terminal));

    /// <summary>
    /// Also not virtual; mirrors Terminal_Connected with a disconnection event carrying the full
    /// terminal object.
    /// </summary>
    public async Task Terminal_Disconnected(Terminal terminal) => await _entityEventStore.Raise(new TerminalDisconnectedEvent(terminal));


    /// <summary>
    /// Trade lots have their own Guid-keyed events, separate from the Lot events earlier in the
    /// class.
    /// </summary>
    public virtual async Task TradeLot_Created(Guid tradeLotId) => await _entityEventStore.Raise(new EntityCreatedEvent<TradeLot, Guid>(tradeLotId));


    public virtual async Task TradeLot_Deleted(Guid tradeLotId) => await _entityEventStore.Raise(new EntityDeletedEvent<TradeLot, Guid>(tradeLotId));


    public virtual async Task TradeLot_Updated(Guid tradeLotId) => await _entityEventStore.Raise(new EntityUpdatedEvent<TradeLot, Guid>(tradeLotId));


    /// <summary>
    /// Single-key events for UOM follow the same created, deleted, updated pattern, with no batch
    /// method for this type.
    /// </summary>
    public virtual async Task UOM_Created(Guid uomId) => await _entityEventStore.Raise(new EntityCreatedEvent<UOM, Guid>(uomId));


    public virtual async Task UOM_Deleted(Guid uomId) => await _entityEventStore.Raise(new EntityDeletedEvent<UOM, Guid>(uomId));


    public virtual async Task UOM_Updated(Guid uomId) => await _entityEventStore.Raise(new EntityUpdatedEvent<UOM, Guid>(uomId));

    /// <summary>
    /// User changes are raised only as single-key events; there is no batch method for users here.
    /// </summary>
    public virtual async Task User_Created(Guid userId) => await _entityEventStore.Raise(new EntityCreatedEvent<User, Guid>(userId));


    public virtual async Task User_Deleted(Guid userId) => await _entityEventStore.Raise(new EntityDeletedEvent<User, Guid>(userId));


    public virtual async Task User_Updated(Guid userId) => await _entityEventStore.Raise(new EntityUpdatedEvent<User, Guid>(userId));
    /// <summary>
    /// Vehicle has both single-key events and the batch method below, like Customer, Driver,
    /// Employee, Product and Supplier.
    /// </summary>
    public virtual async Task Vehicle_Created(Guid vehicleId) => await _entityEventStore.Raise(new EntityCreatedEvent<Vehicle, Guid>(vehicleId));


    public virtual async Task Vehicle_Deleted(Guid vehicleId) => await _entityEventStore.Raise(new EntityDeletedEvent<Vehicle, Guid>(vehicleId));


    public virtual async Task Vehicle_Updated(Guid vehicleId) => await _entityEventStore.Raise(new EntityUpdatedEvent<Vehicle, Guid>(vehicleId));


    /// <summary>
    /// Last batch method; Vehicles_Changed(created, updated, deleted) raises one
    /// EntitiesChangedEvent&lt;Vehicle, Guid&gt; carrying all three lists in that order.
    /// </summary>
    public virtual async Task Vehicles_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds) => await _entityEventStore.Raise(new EntitiesChangedEvent<Vehicle, Guid>(createdIds, updatedIds, deletedIds));

}
