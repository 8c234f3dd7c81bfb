#nullable enable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Interfaces;

namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        public Task<User> User_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes)
        {
            return connection.InvokeAsync<User>("User_GetFirstAsync", orderCriteria, includes);
        }

        public Task<User?> User_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes)
        {
            return connection.InvokeAsync<User?>("User_GetLastAsync", orderCriteria, includes);
        }

        public Task<User?> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes)
        {
            return connection.InvokeAsync<User?>("User_GetNextAsync", currentId, orderCriteria, includes);
        }

        public Task<User?> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes)
        {
            return connection.InvokeAsync<User?>("User_GetPreviousAsync", currentId, orderCriteria, includes);
        }

        public Task<Guid> User_AddAsync(User user)
        {
            return connection.InvokeAsync<Guid>("User_AddAsync", user);
        }

        public Task<Guid> User_UpdateAsync(User user)
        {
            return connection.InvokeAsync<Guid>("User_UpdateAsync", user);
        }

        public Task<bool> User_DeleteAsync(User user)
        {
            return connection.InvokeAsync<bool>("User_DeleteAsync", user);
        }

        public Task<List<Vehicle>> Vehicle_GetAllAsync(string[]? includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<Vehicle>>("Vehicle_GetAllAsync", includes, includeDeleted);
        }

        public Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted)
        {
            return connection.InvokeAsync<List<Vehicle>>("Vehicle_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        }

        public Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes)
        {
            return connection.InvokeAsync<PaginatedResult<Vehicle>>("Vehicle_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        }

        public Task<Vehicle?> Vehicle_FindByIdAsync(Guid id, string[]? includes)
        {
            return connection.InvokeAsync<Vehicle?>("Vehicle_FindByIdAsync", id, includes);
        }

        public Task<Vehicle?> Vehicle_FindByLicensePlateAsync(string licensePlate, string[]? includes)
        {
            return connection.InvokeAsync<Vehicle?>("Vehicle_FindByLicensePlateAsync", licensePlate, includes);
        }

        public Task<Vehicle?> Vehicle_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes)
        {
            return connection.InvokeAsync<Vehicle?>("Vehicle_GetFirstAsync", orderCriteria, includes);
        }

        public Task<Vehicle?> Vehicle_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes)
        {
            return connection.InvokeAsync<Vehicle?>("Vehicle_GetLastAsync", orderCriteria, includes);
        }

        public Task<Vehicle?> Vehicle_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes)
        {
            return connection.InvokeAsync<Vehicle?>("Vehicle_GetNextAsync", currentId, orderCriteria, includes);
        }

        public Task<Vehicle?> Vehicle_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes)
        {
            return connection.InvokeAsync<Vehicle?>("Vehicle_GetPreviousAsync", currentId, orderCriteria, includes);
        }

        public Task<Guid> Vehicle_AddAsync(Vehicle vehicle)
        {
            return connection.InvokeAsync<Guid>("Vehicle_AddAsync", vehicle);
        }

        public Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle)
        {
            return connection.InvokeAsync<Guid>("Vehicle_UpdateAsync", vehicle);
        }

        public Task<bool> Vehicle_DeleteAsync(Vehicle vehicle)
        {
            return connection.InvokeAsync<bool>("Vehicle_DeleteAsync", vehicle);
        }

        public Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles)
        {
            return connection.InvokeAsync<SaveManyResult>("Vehicle_SaveManyAsync", vehicles);
        }

        public Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent)
        {
            return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetAllAsync", includeContent);
        }

        public Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent)
        {
            return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetByTypeIdAsync", typeId, includeContent);
        }

        public Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent)
        {
            return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetUpdatedSinceAsync", dateTime, includeContent);
        }

        public Task<ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent)
        {
            return connection.InvokeAsync<ReportFile?>("ReportFile_FindByIdAsync", id, includeContent);
        }

        public Task<ReportFile> ReportFile_AddAsync(ReportFile reportFile)
        {
            return connection.InvokeAsync<ReportFile>("ReportFile_AddAsync", reportFile);
        }

        public Task<ReportFile?> ReportFile_UpdateAsync(ReportFile report)
        {
            return connection.InvokeAsync<ReportFile?>("ReportFile_UpdateAsync", report);
        }

        public Task<ReportFile?> ReportFile_RenameAsync(string id, string name)
        {
            return connection.InvokeAsync<ReportFile?>("ReportFile_RenameAsync", id, name);
        }

        public Task<ReportFile?> ReportFile_DuplicateAsync(string id, string name)
        {
            return connection.InvokeAsync<ReportFile?>("ReportFile_DuplicateAsync", id, name);
        }

        public Task<bool> ReportFile_DeleteAsync(ReportFile reportFile)
        {
            return connection.InvokeAsync<bool>("ReportFile_DeleteAsync", reportFile);
        }

        public Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate)
        {
            return connection.InvokeAsync<long>("SequenceCounter_AllocateNextLotNumberAsync", productionDate);
        }

        public Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
        {
            return connection.InvokeAsync<long>("SequenceCounter_GetNextSsccNumberAsync", gs1Prefix, extensionDigit);
        }

        public Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
        {
            return connection.InvokeAsync<long>("SequenceCounter_GetNextLpnNumberAsync", series, destinationLocation, date);
        }

        public Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
        {
            return connection.InvokeAsync<JalmeRelPackagingPrintSettingsUpdateResult>("JalmeRel_UpdatePackagingPrintSettingsAsync", request);
        }
    }
}
