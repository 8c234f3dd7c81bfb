/*
 * Forwards report file operations to the ReportFile_ hub methods and, after each write, raises an
 * entity event keyed by the report file's string id. Duplicating counts as a creation and renaming
 * as an update, so listeners see the same event kinds as they do for add and update.
 */
using Reporting.Interfaces;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiReportFileService : IReportFileService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiReportFileService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false)
    {
        return await _apiClient.Hub.ReportFile_FindByIdAsync(id, includeContent);
    }

    public async Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
    {
        return await _apiClient.Hub.ReportFile_GetUpdatedSinceAsync(dateTime, includeContent);
    }

    public async Task<List<ReportFile>> GetAllAsync(bool includeContent = false)
    {
        return await _apiClient.Hub.ReportFile_GetAllAsync(includeContent);
    }

    public async Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false)
    {
        return await _apiClient.Hub.ReportFile_GetByTypeIdAsync(typeId, includeContent);
    }

    public async Task<ReportFile> AddAsync(ReportFile reportFile)
    {
        var result = await _apiClient.Hub.ReportFile_AddAsync(reportFile);
        // The event uses the id of the ReportFile returned by the hub, not the id of the argument.
        await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile, string>(result.Id));
        return result;
    }

    public async Task<ReportFile> UpdateAsync(ReportFile reportFile)
    {
        var result = await _apiClient.Hub.ReportFile_UpdateAsync(reportFile);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile, string>(result.Id));
        return result;
    }

    public async Task<ReportFile> DuplicateAsync(string id, string name)
    {
        var result = await _apiClient.Hub.ReportFile_DuplicateAsync(id, name);
        // The event carries the copy's id taken from the hub result, not the source id that was
        // passed in.
        await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile, string>(result.Id));
        return result;
    }

    public async Task<ReportFile> RenameAsync(string id, string name)
    {
        var result = await _apiClient.Hub.ReportFile_RenameAsync(id, name);
        // A rename is published as an update of the same file, again using the id from the
        // returned entity.
        await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile, string>(result.Id));
        return result;
    }

    public async Task<bool> DeleteAsync(ReportFile reportFile)
    {
        var result = await _apiClient.Hub.ReportFile_DeleteAsync(reportFile);
        // The deleted event is raised after the hub call whatever bool it returns, and it uses the
        // argument's id because the hub returns no entity.
        await _entityEventStore.Raise(new EntityDeletedEvent<ReportFile, string>(reportFile.Id));
        return result;
    }

    public Task<DateTime?> GetLastUpdatedAt()
    {
        throw new NotImplementedException();
    }

    public Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities)
    {
        throw new NotImplementedException();
    }

    public Task<List<ReportFile>> SyncAllAsync(List<ReportFile> entities)
    {
        throw new NotImplementedException();
    }
}
