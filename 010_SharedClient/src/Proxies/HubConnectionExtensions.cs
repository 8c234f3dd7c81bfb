/*
 * Routes server-to-client SignalR messages from a hub connection into a provider object that
 * implements the shared client callback interface. The registration method subscribes one handler
 * per hub method name, and each handler forwards its arguments unchanged to the provider method
 * with the same name. Each subscription returns a disposable handle, and those handles come back
 * together in one array. The nested registration class keeps such an array so the subscriptions
 * can be held as one unit and later removed from the connection.
 */
using System;
using System.Collections.Generic;
using Shared.Common.Entities;
using Shared.Interfaces;
using Microsoft.AspNetCore.SignalR.Client;

namespace Shared.Client.Proxies;
public static partial class HubConnectionExtensions
{
	/// <summary>
	/// Builds every subscription in one pass and returns their handles in the order they are
	/// listed. Each string must equal the name the server uses when it invokes the client. Each On
	/// type list must match the number, order and types of the arguments the server sends, because
	/// SignalR uses those types to deserialize the incoming arguments. If the server sends a name
	/// that is not listed, no handler runs. Because the lambdas capture the provider, the
	/// connection holds a reference to it for as long as the handlers stay registered. Calling this
	/// twice on the same connection adds a second handler for each name, so every message would
	/// reach the provider twice until the first set of handles is disposed.
	/// </summary>
	private static IDisposable[] RegisterSharedInterfacesIApiHubClientAutoGen(this HubConnection connection, IApiHubClientAutoGen provider)
	{
		// The collection expression becomes an IDisposable array with one handle per On call.
		// Disposing a handle removes only that one handler from the connection. Most entity events
		// carry a single Guid id, so a client reloads the entity by id rather than receiving its
		// data. DocumentLease, ReportFile and Terminal events carry the entity object itself. The
		// plural Changed events carry three id lists that are passed through positionally as
		// created, updated and deleted. For example, a Customers_Changed message with lists of 2,
		// 0 and 1 ids reaches Customers_Changed with two created ids, no updated ids and one
		// deleted id. The Terminal print events carry a document or offline shipment id, a
		// printer, a report id and a copy count. The two pallet-label variants also carry a list
		// of strings as their fifth argument. A new event needs a matching member on the provider
		// interface, and it must be added here under exactly the same name.
		return
		[
			connection.On<Guid>("Carrier_Created", carrier => provider.Carrier_Created(carrier)),
			connection.On<Guid>("Carrier_Updated", carrier => provider.Carrier_Updated(carrier)),
			connection.On<Guid>("Carrier_Deleted", carrier => provider.Carrier_Deleted(carrier)),
			connection.On<Guid>("Company_Updated", company => provider.Company_Updated(company)),
			connection.On<Guid>("Customer_Created", customer => provider.Customer_Created(customer)),
			connection.On<Guid>("Customer_Updated", customer => provider.Customer_Updated(customer)),
			connection.On<Guid>("Customer_Deleted", customer => provider.Customer_Deleted(customer)),
			connection.On<List<Guid>, List<Guid>, List<Guid>>("Customers_Changed", (createdIds, updatedIds, deletedIds) => provider.Customers_Changed(createdIds, updatedIds, deletedIds)),
			connection.On<Guid>("Document_Created", document => provider.Document_Created(document)),
			connection.On<Guid>("Document_Updated", document => provider.Document_Updated(document)),
			connection.On<DocumentLease>("DocumentLease_Created", documentLease => provider.DocumentLease_Created(documentLease)),
			connection.On<DocumentLease>("DocumentLease_Updated", documentLease => provider.DocumentLease_Updated(documentLease)),
			connection.On<DocumentLease>("DocumentLease_Deleted", documentLease => provider.DocumentLease_Deleted(documentLease)),
			connection.On<Guid>("Driver_Created", driver => provider.Driver_Created(driver)),
			connection.On<Guid>("Driver_Updated", driver => provider.Driver_Updated(driver)),
			connection.On<Guid>("Driver_Deleted", driver => provider.Driver_Deleted(driver)),
			connection.On<List<Guid>, List<Guid>, List<Guid>>("Drivers_Changed", (createdIds, updatedIds, deletedIds) => provider.Drivers_Changed(createdIds, updatedIds, deletedIds)),
			connection.On<Guid>("EggGrader_Created", eggGrader => provider.EggGrader_Created(eggGrader)),
			connection.On<Guid>("EggGrader_Updated", eggGrader => provider.EggGrader_Updated(eggGrader)),
			connection.On<Guid>("EggGrader_Deleted", eggGrader => provider.EggGrader_Deleted(eggGrader)),
			connection.On<Guid>("EggGraderProduct_Created", eggGrader => provider.EggGraderProduct_Created(eggGrader)),
			connection.On<Guid>("EggGraderProduct_Updated", eggGrader => provider.EggGraderProduct_Updated(eggGrader)),
			connection.On<Guid>("EggGraderProduct_Deleted", eggGrader => provider.EggGraderProduct_Deleted(eggGrader)),
			connection.On<Guid>("EggProducerSite_Created", eggGrader => provider.EggProducerSite_Created(eggGrader)),
			connection.On<Guid>("EggProducerSite_Updated", eggGrader => provider.EggProducerSite_Updated(eggGrader)),
			connection.On<Guid>("EggProducerSite_Deleted", eggGrader => provider.EggProducerSite_Deleted(eggGrader)),
			connection.On<Guid>("EggSize_Created", eggSize => provider.EggSize_Created(eggSize)),
			connection.On<Guid>("EggSize_Updated", eggSize => provider.EggSize_Updated(eggSize)),
			connection.On<Guid>("EggSize_Deleted", eggSize => provider.EggSize_Deleted(eggSize)),
			connection.On<Guid>("Employee_Created", employee => provider.Employee_Created(employee)),
			connection.On<Guid>("Employee_Updated", employee => provider.Employee_Updated(employee)),
			connection.On<Guid>("Employee_Deleted", employee => provider.Employee_Deleted(employee)),
			connection.On<List<Guid>, List<Guid>, List<Guid>>("Employees_Changed", (createdIds, updatedIds, deletedIds) => provider.Employees_Changed(createdIds, updatedIds, deletedIds)),
			connection.On<Guid>("Location_Created", location => provider.Location_Created(location)),
			connection.On<Guid>("Location_Updated", location => provider.Location_Updated(location)),
			connection.On<Guid>("Location_Deleted", location => provider.Location_Deleted(location)),
			connection.On<Guid>("Lot_Created", lot => provider.Lot_Created(lot)),
			connection.On<Guid>("Lot_Updated", lot => provider.Lot_Updated(lot)),
			connection.On<Guid>("Lot_Deleted", lot => provider.Lot_Deleted(lot)),
			connection.On<Guid>("HandlingUnit_Created", handlingUnit => provider.HandlingUnit_Created(handlingUnit)),
			connection.On<Guid>("HandlingUnit_Updated", handlingUnit => provider.HandlingUnit_Updated(handlingUnit)),
			connection.On<Guid>("HandlingUnitType_Created", handlingUnitType => provider.HandlingUnitType_Created(handlingUnitType)),
			connection.On<Guid>("HandlingUnitType_Updated", handlingUnitType => provider.HandlingUnitType_Updated(handlingUnitType)),
			connection.On<Guid>("HandlingUnitType_Deleted", handlingUnitType => provider.HandlingUnitType_Deleted(handlingUnitType)),
			connection.On<Guid>("OfflineShipment_Created", offlineShipmentId => provider.OfflineShipment_Created(offlineShipmentId)),
			connection.On<Guid>("OfflineShipment_Updated", offlineShipmentId => provider.OfflineShipment_Updated(offlineShipmentId)),
			connection.On<Guid>("PackSpec_Created", packSpec => provider.PackSpec_Created(packSpec)),
			connection.On<Guid>("PackSpec_Updated", packSpec => provider.PackSpec_Updated(packSpec)),
			connection.On<Guid>("PackSpec_Deleted", packSpec => provider.PackSpec_Deleted(packSpec)),
			connection.On<Guid>("Product_Created", product => provider.Product_Created(product)),
			connection.On<Guid>("Product_Updated", product => provider.Product_Updated(product)),
			connection.On<Guid>("Product_Deleted", product => provider.Product_Deleted(product)),
			connection.On<List<Guid>, List<Guid>, List<Guid>>("Products_Changed", (createdIds, updatedIds, deletedIds) => provider.Products_Changed(createdIds, updatedIds, deletedIds)),
			connection.On<Guid>("ProductHandlingUnitTypeMapping_Created", productHandlingUnitTypeMappingId => provider.ProductHandlingUnitTypeMapping_Created(productHandlingUnitTypeMappingId)),
			connection.On<Guid>("ProductHandlingUnitTypeMapping_Updated", productHandlingUnitTypeMappingId => provider.ProductHandlingUnitTypeMapping_Updated(productHandlingUnitTypeMappingId)),
			connection.On<Guid>("ProductHandlingUnitTypeMapping_Deleted", productHandlingUnitTypeMappingId => provider.ProductHandlingUnitTypeMapping_Deleted(productHandlingUnitTypeMappingId)),
			connection.On<Guid>("ProductionRun_Created", productionRunId => provider.ProductionRun_Created(productionRunId)),
			connection.On<Guid>("ProductionRun_Updated", productionRunId => provider.ProductionRun_Updated(productionRunId)),
			connection.On<Guid>("ProductionRun_Deleted", productionRunId => provider.ProductionRun_Deleted(productionRunId)),
			connection.On<ReportFile>("ReportFile_Created", reportFile => provider.ReportFile_Created(reportFile)),
			connection.On<ReportFile>("ReportFile_Updated", reportFile => provider.ReportFile_Updated(reportFile)),
			connection.On<ReportFile>("ReportFile_Deleted", reportFile => provider.ReportFile_Deleted(reportFile)),
			connection.On<Guid>("Series_Created", series => provider.Series_Created(series)),
			connection.On<Guid>("Series_Updated", series => provider.Series_Updated(series)),
			connection.On<Guid>("Series_Deleted", series => provider.Series_Deleted(series)),
			connection.On<Guid>("Supplier_Created", supplier => provider.Supplier_Created(supplier)),
			connection.On<Guid>("Supplier_Updated", supplier => provider.Supplier_Updated(supplier)),
			connection.On<Guid>("Supplier_Deleted", supplier => provider.Supplier_Deleted(supplier)),
			connection.On<List<Guid>, List<Guid>, List<Guid>>("Suppliers_Changed", (createdIds, updatedIds, deletedIds) => provider.Suppliers_Changed(createdIds, updatedIds, deletedIds)),
			connection.On<Guid>("Terminal_Created", terminal => provider.Terminal_Created(terminal)),
			connection.On<Guid>("Terminal_Updated", terminal => provider.Terminal_Updated(terminal)),
			connection.On<Guid>("Terminal_Deleted", terminal => provider.Terminal_Deleted(terminal)),
			connection.On<Guid>("TerminalTemplate_Created", terminalTemplate => provider.TerminalTemplate_Created(terminalTemplate)),
			connection.On<Guid>("TerminalTemplate_Updated", terminalTemplate => provider.TerminalTemplate_Updated(terminalTemplate)),
			connection.On<Guid>("TerminalTemplate_Deleted", terminalTemplate => provider.TerminalTemplate_Deleted(terminalTemplate)),
			connection.On<Guid, string, string, int, List<string>>("Terminal_PrintPalletLabelsAsync", (documentId, printer, reportId, numCopies, handlingUnitIdentifiers) => provider.Terminal_PrintPalletLabelsAsync(documentId, printer, reportId, numCopies, handlingUnitIdentifiers)),
			connection.On<Guid, string, string, int>("Terminal_PrintDocumentAsync", (documentId, printer, reportId, numCopies) => provider.Terminal_PrintDocumentAsync(documentId, printer, reportId, numCopies)),
			connection.On<Guid, string, string, int, List<string>>("Terminal_PrintOfflinePalletLabelsAsync", (offlineShippingId, printer, reportId, numCopies, ssccCodes) => provider.Terminal_PrintOfflinePalletLabelsAsync(offlineShippingId, printer, reportId, numCopies, ssccCodes)),
			connection.On<Guid, string, string, int>("Terminal_PrintOfflineShipmentAsync", (offlineShippingId, printer, reportId, numCopies) => provider.Terminal_PrintOfflineShipmentAsync(offlineShippingId, printer, reportId, numCopies)),
			connection.On<Terminal>("Terminal_Connected", terminal => provider.Terminal_Connected(terminal)),
			connection.On<Terminal>("Terminal_Disconnected", terminal => provider.Terminal_Disconnected(terminal)),
			connection.On<Guid>("TradeLot_Created", tradeLot => provider.TradeLot_Created(tradeLot)),
			connection.On<Guid>("TradeLot_Updated", tradeLot => provider.TradeLot_Updated(tradeLot)),
			connection.On<Guid>("TradeLot_Deleted", tradeLot => provider.TradeLot_Deleted(tradeLot)),
			connection.On<Guid>("UOM_Created", uom => provider.UOM_Created(uom)),
			connection.On<Guid>("UOM_Updated", uom => provider.UOM_Updated(uom)),
			connection.On<Guid>("UOM_Deleted", uom => provider.UOM_Deleted(uom)),
			connection.On<Guid>("User_Created", user => provider.User_Created(user)),
			connection.On<Guid>("User_Updated", user => provider.User_Updated(user)),
			connection.On<Guid>("User_Deleted", user => provider.User_Deleted(user)),
			connection.On<Guid>("Vehicle_Created", vehicle => provider.Vehicle_Created(vehicle)),
			connection.On<Guid>("Vehicle_Updated", vehicle => provider.Vehicle_Updated(vehicle)),
			connection.On<Guid>("Vehicle_Deleted", vehicle => provider.Vehicle_Deleted(vehicle)),
			connection.On<List<Guid>, List<Guid>, List<Guid>>("Vehicles_Changed", (createdIds, updatedIds, deletedIds) => provider.Vehicles_Changed(createdIds, updatedIds, deletedIds)),
		];
	}

	private sealed partial class CallbackProviderRegistration : IDisposable
	{
		/// <summary>
		/// Holds the subscription handles that the constructor receives. The array is not copied,
		/// so it is the same instance the caller passed in. Disposing these handles is what
		/// detaches the provider's handlers from the hub connection; until then the connection
		/// keeps invoking them.
		/// </summary>
		private IDisposable[] registrations;

		/// <summary>
		/// Because the parameter uses params, the constructor can take the array returned by the
		/// registration method directly or take handles listed one by one. A caller can combine
		/// handles from several registrations this way. Passing no arguments stores an empty array.
		/// Passing an explicit null array stores null.
		/// </summary>
		public CallbackProviderRegistration(params IDisposable[] registrations) =>
			this.registrations = registrations;
	}
}
