using Shared.Common.Entities;

namespace Reporting.Interfaces;

/// <summary>
/// Report layout storage keyed by unix-style relative ids of the form "{typeId}/{name}.frx".
/// </summary>
public interface IReportFileService
{
    //Findbyid - if content is true reads the content file
    Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false);
    
    //find all report files where the lastModified is newer than the alteredAfter date parameter
    //if content is true reads the content file
    Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false);
    //getall - if content is true reads the content file
    Task<List<ReportFile>> GetAllAsync(bool includeContent = false);

    //getbytypeid - if content is true reads the content file
    Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false);

    //gets the newest lastModified date
    Task<DateTime?> GetLastUpdatedAt();

    //adds a new report file and set the lastmodified with the current datetime
    Task<ReportFile?> AddAsync(ReportFile reportFile);
    
    //updates (overwrites) the content of an existing file entity and sets the lastmodified with the current datetime
    Task<ReportFile?> UpdateAsync(ReportFile reportFile);
    
    //renames an existing file entity and its associated file
    Task<ReportFile> RenameAsync(string id, string newName);
    
    //duplicates an existing file entity and creates a new file associated to it. sets the lastmodified with the current datetime
    Task<ReportFile> DuplicateAsync(string id, string newName);

    //deletes an existing report file entity and file
    Task<bool> DeleteAsync(ReportFile reportFile);
    
    // Only updates the content and the LastModified, bypasing other properties
    Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities);
    
    // Deletes current records, adds records to sync and updates any records with the same id as those to sync
    Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync);
}
