/*
 * Part of the SignalR hub exposing vehicle, report file, sequence counter and JalmeRel operations
 * as hub methods that delegate to injected services. Read methods return service results directly.
 * Mutating methods await the service, then notify all other connected clients with the affected id
 * or entity. That send is not awaited, so the caller gets its result without waiting for the
 * broadcast. Order criteria arrive in a serializable form and are converted to typed criteria for
 * Vehicle before the query runs.
 */
using System.Collections.Concurrent;
using Microsoft.AspNetCore.SignalR;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Server.Hubs;
using Reporting.Interfaces;

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    public async Task<Vehicle?> Vehicle_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
	// A null list stays null and is passed to the service as-is; otherwise each criterion is
	// converted in list order.
	List<OrderCriterion<Vehicle>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc)).ToList();
	return await _vehicleService.GetNextAsync(currentId, orderCriterion, includes);
    }
    public async Task<Vehicle?> Vehicle_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
	List<OrderCriterion<Vehicle>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc)).ToList();
	return await _vehicleService.GetPreviousAsync(currentId, orderCriterion, includes);
    }
    public async Task<Guid> Vehicle_AddAsync(Vehicle vehicle)
    {
	Guid id = await _vehicleService.AddAsync(vehicle);
	// The discard fires the notification without waiting; the caller is excluded because it
	// already has the id.
	_ = Clients.Others.Vehicle_Created(id);
	return id;
    }
    public async Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle)
    {
	Guid id = await _vehicleService.UpdateAsync(vehicle);
	_ = Clients.Others.Vehicle_Updated(id);
	return id;
    }
    public async Task<bool> Vehicle_DeleteAsync(Vehicle vehicle)
    {
	bool deleted = await _vehicleService.DeleteAsync(vehicle);
	// Other clients are told of the deletion even when the service returns false.
	_ = Clients.Others.Vehicle_Deleted(vehicle.Id.Value);
	return deleted;
    }
    public async Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles)
    {
	SaveManyResult result = await _vehicleService.SaveManyAsync(vehicles);
	// Save-many never reports deletions, so deletedIds is always an empty collection.
	_ = Clients.Others.Vehicles_Changed(
		    createdIds: result.CreatedIds,
		    updatedId: result.UpdatedIds,
		    deletedIds: new()
		);
	return result;
    }
    public async Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent = false)
    {
	return await _reportFileService.GetAllAsync(includeContent);
    }
    public async Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false)
    {
	return await _reportFileService.GetByTypeIdAsync(typeId, includeContent);
    }
    public async Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
    {
	return await _reportFileService.GetUpdatedSinceAsync(dateTime, includeContent);
    }
    public async Task<ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent = false)
    {
	return await _reportFileService.FindByIdAsync(id, includeContent);
    }
    public async Task<ReportFile> ReportFile_AddAsync(ReportFile reportFile)
    {
	ReportFile result = await _reportFileService.AddAsync(reportFile);
	// Unlike vehicles, report file notifications carry the whole entity returned by the service.
	_ = Clients.Others.ReportFile_Created(result);
	return result;
    }
    public async Task<ReportFile> ReportFile_UpdateAsync(ReportFile reportFile)
    {
	ReportFile result = await _reportFileService.UpdateAsync(reportFile);
	_ = Clients.Others.ReportFile_Updated(result);
	return result;
    }
    public async Task<ReportFile> ReportFile_RenameAsync(string id, string name)
    {
	ReportFile result = await _reportFileService.RenameAsync(id, name);
	// A rename is broadcast as an update, and a duplicate below as a creation.
	_ = Clients.Others.ReportFile_Updated(result);
	return result;
    }
    public async Task<ReportFile> ReportFile_DuplicateAsync(string id, string name)
    {
	ReportFile result = await _reportFileService.DuplicateAsync(id, name);
	_ = Clients.Others.ReportFile_Created(result);
	return result;
    }
    public async Task<bool> ReportFile_DeleteAsync(ReportFile reportFile)
    {
	bool deleted = await _reportFileService.DeleteAsync(reportFile);
	// Sends the entity as passed in rather than a service result, regardless of the deleted flag.
	_ = Clients.Others.ReportFile_Deleted(reportFile);
	return deleted;
    }
    /// <summary>
    /// Sequence counter methods only forward to the service and notify no other clients.
    /// </summary>
    public async Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate)
    {
	return await _sequenceCounterService.AllocateNextLotNumberAsync(productionDate);
    }
    /// <summary>
    /// Delegates to AllocateNextSsccNumberAsync, so each call allocates a number rather than just
    /// reading one.
    /// </summary>
    public async Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
    {
	return await _sequenceCounterService.AllocateNextSsccNumberAsync(gs1Prefix, extensionDigit);
    }
    /// <summary>
    /// Likewise allocates an LPN number on every call.
    /// </summary>
    public async Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
    {
	return await _sequenceCounterService.AllocateNextLpnNumberAsync(series, destinationLocation, date);
    }
    /// <summary>
    /// Passes the request straight through; no clients are notified of the print settings change.
    /// </summary>
    public async Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
    {
	return await _jalmeRelService.UpdatePackagingPrintSettingsAsync(request);
    }
}
