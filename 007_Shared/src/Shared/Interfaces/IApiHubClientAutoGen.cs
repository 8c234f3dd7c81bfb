/*
 * Declares the calls the API side makes on a hub client. Most entity kinds get a Created, Updated
 * and Deleted call carrying one Guid, and a few kinds also get a batched Changed call. Leases,
 * report files and terminal connections pass the whole object, and four print calls return a bool.
 * Every member returns a Task, so the API side can await each call.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IApiHubClientAutoGen
{
    // api-side hub calling

    Task Carrier_Created(Guid carrier);
    Task Carrier_Updated(Guid carrier);
    Task Carrier_Deleted(Guid carrier);
    /// <summary>
    /// Company has only an Updated call.
    /// </summary>
    Task Company_Updated(Guid company);
    Task Customer_Created(Guid customer);
    Task Customer_Updated(Guid customer);
    Task Customer_Deleted(Guid customer);
    /// <summary>
    /// Batched form: one call carries the created, updated and deleted ids of a bulk change as
    /// three separate lists, instead of one call per row.
    /// </summary>
    Task Customers_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
    /// <summary>
    /// Document has only Created and Updated calls.
    /// </summary>
    Task Document_Created(Guid document);
    Task Document_Updated(Guid document);
    /// <summary>
    /// Lease calls send the whole DocumentLease, so the receiver gets the lease state itself rather
    /// than an id to look up.
    /// </summary>
    Task DocumentLease_Created(DocumentLease documentLease);
    Task DocumentLease_Updated(DocumentLease documentLease);
    Task DocumentLease_Deleted(DocumentLease documentLease);
    Task Driver_Created(Guid driver);
    Task Driver_Updated(Guid driver);
    Task Driver_Deleted(Guid driver);
    Task Drivers_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
    Task EggGrader_Created(Guid eggGrader);
    Task EggGrader_Updated(Guid eggGrader);
    Task EggGrader_Deleted(Guid eggGrader);
    Task EggGraderProduct_Created(Guid eggGrader);
    Task EggGraderProduct_Updated(Guid eggGrader);
    Task EggGraderProduct_Deleted(Guid eggGrader);
    Task EggProducerSite_Created(Guid eggGrader);
    Task EggProducerSite_Updated(Guid eggGrader);
    Task EggProducerSite_Deleted(Guid eggGrader);
    Task EggSize_Created(Guid eggSize);
    Task EggSize_Updated(Guid eggSize);
    Task EggSize_Deleted(Guid eggSize);
    Task Employee_Created(Guid employee);
    Task Employee_Updated(Guid employee);
    Task Employee_Deleted(Guid employee);
    Task Employees_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
    Task Location_Created(Guid location);
    Task Location_Updated(Guid location);
    Task Location_Deleted(Guid location);
    Task Lot_Created(Guid lot);
    Task Lot_Updated(Guid lot);
    Task Lot_Deleted(Guid lot);
    Task HandlingUnit_Created(Guid handlingUnit);
    Task HandlingUnit_Updated(Guid handlingUnit);
    Task HandlingUnitType_Created(Guid handlingUnitType);
    Task HandlingUnitType_Updated(Guid handlingUnitType);
    Task HandlingUnitType_Deleted(Guid handlingUnitType);
    Task OfflineShipment_Created(Guid offlineShipmentId);
    Task OfflineShipment_Updated(Guid offlineShipmentId);
    Task PackSpec_Created(Guid packSpec);
    Task PackSpec_Updated(Guid packSpec);
    Task PackSpec_Deleted(Guid packSpec);
    Task Product_Created(Guid product);
    Task Product_Updated(Guid product);
    Task Product_Deleted(Guid product);
    Task Products_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
    Task ProductHandlingUnitTypeMapping_Created(Guid productHandlingUnitTypeMappingId);
    Task ProductHandlingUnitTypeMapping_Updated(Guid productHandlingUnitTypeMappingId);
    Task ProductHandlingUnitTypeMapping_Deleted(Guid productHandlingUnitTypeMappingId);
    Task ProductionRun_Created(Guid productionRunId);
    Task ProductionRun_Updated(Guid productionRunId);
    Task ProductionRun_Deleted(Guid productionRunId);
    /// <summary>
    /// Report file calls send the whole ReportFile object rather than an id.
    /// </summary>
    Task ReportFile_Created(ReportFile reportFile);
    Task ReportFile_Updated(ReportFile reportFile);
    Task ReportFile_Deleted(ReportFile reportFile);
    Task Series_Created(Guid series);
    Task Series_Updated(Guid series);
    Task Series_Deleted(Guid series);
    Task Supplier_Created(Guid supplier);
    Task Supplier_Updated(Guid supplier);
    Task Supplier_Deleted(Guid supplier);
    Task Suppliers_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
    Task Terminal_Created(Guid terminal);
    Task Terminal_Updated(Guid terminal);
    Task Terminal_Deleted(Guid terminal);
    Task TerminalTemplate_Created(Guid terminalTemplate);
    Task TerminalTemplate_Updated(Guid terminalTemplate);
    Task TerminalTemplate_Deleted(Guid terminalTemplate);
    /// <summary>
    /// Print calls return a bool the API side can await; the optional identifier list defaults to
    /// null, so a caller may leave it out.
    /// </summary>
    Task<bool> Terminal_PrintPalletLabelsAsync(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null);
    Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies);
    /// <summary>
    /// This offline variant is keyed by an offline shipping id instead of a document id, and its
    /// optional list holds SSCC codes.
    /// </summary>
    Task<bool> Terminal_PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null);
    /// <summary>
    /// Prints the offline shipment itself; unlike the offline label call, it takes no code list.
    /// </summary>
    Task<bool> Terminal_PrintOfflineShipmentAsync(
        Guid offlineShippingId,
        string printer,
        string reportId,
        int numCopies);
    /// <summary>
    /// Connection calls pass the full Terminal object.
    /// </summary>
    Task Terminal_Connected(Terminal terminal);
    Task Terminal_Disconnected(Terminal terminal);
    Task TradeLot_Created(Guid tradeLot);
    Task TradeLot_Updated(Guid tradeLot);
    Task TradeLot_Deleted(Guid tradeLot);
    Task UOM_Created(Guid uom);
    Task UOM_Updated(Guid uom);
    Task UOM_Deleted(Guid uom);
    Task User_Created(Guid user);
    Task User_Updated(Guid user);
    Task User_Deleted(Guid user);
    Task Vehicle_Created(Guid vehicle);
    Task Vehicle_Updated(Guid vehicle);
    Task Vehicle_Deleted(Guid vehicle);
    /// <summary>
    /// Vehicles also have the batched three-list form.
    /// </summary>
    Task Vehicles_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
}
