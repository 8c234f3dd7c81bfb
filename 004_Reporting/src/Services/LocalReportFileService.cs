using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Reporting.Services;

/// <summary>
/// Stores report layouts as .frx files under PermanentDataDirectory/Reports/{typeId}/, and the
/// unix-style relative path of each file is its id.
/// </summary>
public class LocalReportFileService : IReportFileService
{
    private readonly ILogger<LocalReportFileService> _logger;
    /// <summary>
    /// Captured once at construction; listing methods only scan folders named after these type ids.
    /// </summary>
    private readonly List<ReportType> _reportTypes;
    private const string _reportExtension = "frx";
    private readonly string _reportDirectory;

    public LocalReportFileService(IAppHelperService appHelperService, ILogger<LocalReportFileService> logger, ReportTypeService reportTypeService)
    {
        _logger = logger;
        _reportDirectory = Path.Combine(appHelperService.PermanentDataDirectory, "Reports");
        _reportTypes = reportTypeService.GetAll();
    }

    /// <summary>
    /// Ids are compared and hashed as strings, so every id has to pass through here to get the same
    /// form. The case is kept, so the id names the file on a case-sensitive file system too.
    /// Example: "\\Documents\\Inv.FRX" becomes "Documents/Inv.FRX".
    /// </summary>
    private static string NormalizeId(string id)
    {
        // Throws on null, empty or whitespace-only ids instead of returning the report root.
        if (String.IsNullOrWhiteSpace(id))
            throw new ArgumentException("Invalid id", nameof(id));

        // convert windows -> unix and trim whitespace
        var normalized = id.Replace('\\', '/').Trim();

        // remove leading directory separators from id
        if (normalized.StartsWith("/"))
            normalized = normalized.TrimStart('/');

        // Prevent traversal
        if (normalized.Contains(".."))
            throw new ArgumentException("Path traversal not allowed", nameof(id));

        // Disallow absolute paths
        if (Path.IsPathRooted(normalized))
            throw new ArgumentException("Id must be relative", nameof(id));

        return normalized;
    }

    /// <summary>
    /// Maps an id to an absolute local path under the report root, or throws if it would resolve
    /// outside that root.
    /// </summary>
    private string IdToFullPath(string id)
    {
        // IDs: use always unix paths!
        // - acceeds (local and remote): unix paths - /something/something
        // - primary key in the database: unix paths - /something/something
        // - LastModified is not affected by it

        // Convert ID to local device path separator so IO operations work on Windows
        string filePath = NormalizeId(id)
            .Replace('/', Path.DirectorySeparatorChar);

        // GetFullPath collapses "." segments and combined roots, so the prefix check below runs on
        // the final path.
        string fullPath = Path.GetFullPath(Path.Combine(_reportDirectory, filePath));
        string rootPath = Path.GetFullPath(_reportDirectory);

        // Prevent root escape
        if (!fullPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
            throw new InvalidOperationException("Resolved path escapes the report root.");

        return fullPath;
    }

    /// <summary>
    /// Stricter than the IdToFullPath check: it appends a separator, so the root itself and a
    /// sibling such as "Reports2" are both rejected.
    /// </summary>
    private string EnsureWithinReportDirectory(string path)
    {
        string fullPath = Path.GetFullPath(path);
        string rootPath = Path.TrimEndingDirectorySeparator(Path.GetFullPath(_reportDirectory));

        if (!fullPath.StartsWith(rootPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            throw new InvalidOperationException("Resolved path escapes the report root.");

        return fullPath;
    }

    /// <summary>
    /// Reads metadata from disk only. Content stays null until IncludeContent is called.
    /// </summary>
    private ReportFile CreateReportFromPath(string filePath, string typeId)
    {
        // Compute a relative id using the device separator, then normalize to unix style
        string relative = Path.GetRelativePath(_reportDirectory, filePath);

        return new ()
        {
            Id = NormalizeId(relative),
            Name = Path.GetFileNameWithoutExtension(filePath),
            ReportTypeId = typeId,
            LastModified = File.GetLastWriteTimeUtc(filePath),
            Size = new System.IO.FileInfo(filePath).Length
        };
    }

    /// <summary>
    /// The first path segment is the type folder, e.g. "palletlabels/a.frx" gives "palletlabels".
    /// An id with no slash is returned whole.
    /// </summary>
    private string GetTypeIdFromId(string id)
    {
        var firstSlashIndex = id.IndexOf('/');
        return firstSlashIndex >= 0 ? id.Substring(0, firstSlashIndex) : id;
    }

    public async Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false)
    {
        // Throws for invalid or escaping ids rather than returning null.
        var fullPath = IdToFullPath(id);

        // PT: verificar se o ficheiro existe
        if (!File.Exists(fullPath))
            return null;

        // PT: obter o typeId a partir do id (a partir do path)
        string itemTypeId = GetTypeIdFromId(NormalizeId(id));
        
        if (string.IsNullOrWhiteSpace(itemTypeId))
            return null;

        // PT: Se o ficheiro existe retornar o relatorio
        var report = CreateReportFromPath(fullPath, itemTypeId);
        if (includeContent)
            await IncludeContent(report);

        return report;
    }

    /// <summary>
    /// Read errors are logged and swallowed, which leaves Content null.
    /// </summary>
    private async Task IncludeContent(ReportFile reportFile)
    {
        var fullPath = IdToFullPath(reportFile.Id);

        if (File.Exists(fullPath))
        {
            try
            {
                reportFile.Content = await File.ReadAllBytesAsync(fullPath);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "LocalReportFileService.IncludeContent");
                Console.WriteLine($"Error reading file '{fullPath}': {e.Message}");
            }
        }
    }

    /// <summary>
    /// The comparison is strict and uses the UTC last-write time, so callers should pass a UTC
    /// value.
    /// </summary>
    public async Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
    {
        // PT: carregar todos os relatorios
        var all = await GetAllAsync(false);
        
        // PT: filtrar pelos relatorios que foram atualizados depois do parametro alteredAfter
        var filtered = all.Where(report => report.LastModified > dateTime).ToList();

        // PT: se foi solicitado o contend, carregar o contend dos relatorios
        if (includeContent) 
        {
            foreach (var report in filtered)
                await IncludeContent(report);
        }

        return filtered;
    }

    /// <summary>
    /// Files in folders that match no known report type are never listed.
    /// </summary>
    public async Task<List<ReportFile>> GetAllAsync(bool includeContent = false)
    {
        var result = new List<ReportFile>();

        foreach (var reportType in _reportTypes)
        {
            var files = await GetByTypeIdAsync(reportType.Id, includeContent);
            result.AddRange(files);
        }

        return result;
    }

    /// <summary>
    /// Only the top level of the type folder is scanned; subfolders are ignored.
    /// </summary>
    public async Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false)
    {
        var targetDir = Path.Combine(_reportDirectory, typeId);

        if (!Directory.Exists(targetDir))
            return new List<ReportFile>();

        var result = new List<ReportFile>();

        // If enumeration fails, an empty list is returned instead of throwing.
        try
        {
            var files = Directory
                .GetFiles(targetDir, $"*.{_reportExtension}")
                .Select(file => CreateReportFromPath(file, typeId))
                .ToList();

            result.AddRange(files);
        }
        catch (Exception e)
        {
            _logger.LogError(e,"LocalReportFileService.GetByTypeIdAsync");
            Console.WriteLine($"LocalReportFileService.GetByTypeIdAsync: {e.Message}");
        }

        // Load content and log any read errors from IncludeContent
        if (includeContent)
        {
            foreach (var report in result)
                await IncludeContent(report);
        }

        return result;
    }

    /// <summary>
    /// Returns null when there are no reports at all.
    /// </summary>
    public async Task<DateTime?> GetLastUpdatedAt()
    {
        var all = await GetAllAsync(false);

        if (all.Count == 0)
            return null;

        // Compute max
        DateTime? lastModified = all.Max(report => report.LastModified);

        return lastModified;
    }

    /// <summary>
    /// Creates an empty file; any Content on the argument is ignored. An existing file with the
    /// same name is truncated by File.Create.
    /// </summary>
    public async Task<ReportFile?> AddAsync(ReportFile reportFile)
    {
        // Monta o caminho final: ReportDirectory/Reports/{typeId}/{name}.frx
        var newFilePath = Path.Combine(
            Path.Combine(_reportDirectory, reportFile.ReportTypeId), 
            $"{reportFile.Name}.{_reportExtension}"
        );

        newFilePath = EnsureWithinReportDirectory(newFilePath);

        // ID unix normalizada a partir do caminho relativo
        var newFileId = NormalizeId(Path.GetRelativePath(_reportDirectory, newFilePath));
        
        // Failures are swallowed inside, so the lookup below then returns null.
        CreateEmptyFile(newFilePath);

        return await FindByIdAsync(newFileId);
    }

    /// <summary>
    /// Swallows every exception, so callers detect failure only by the file being absent.
    /// </summary>
    private static void CreateEmptyFile(string filePath)
    {
        Console.WriteLine("CreateEmptyFile - filePath: " + filePath);
        
        try
        {
            var directory = Path.GetDirectoryName(filePath);
            
            Console.WriteLine("CreateEmptyFile - directory: " + directory);
            
            if (directory == null)
                return;
            
            
            if (!Directory.Exists(directory))
            { 
                Console.WriteLine("CreateEmptyFile - directory doesnt exist");
            
                Directory.CreateDirectory(directory);
            }
            // Disposing at once closes the handle, so later reads and writes are not blocked.
            using var stream = File.Create(filePath);
        }
        catch (Exception e)
        {
            Console.WriteLine("Error creating file: " + e.Message);
        }
    }

    /// <summary>
    /// Writing through an id creates the file and its folder if they are missing, so this also acts
    /// as an insert.
    /// </summary>
    public async Task<ReportFile?> UpdateAsync(ReportFile reportFile)
    {
        if (reportFile.Content == null)
            throw new ArgumentNullException("Content", "Report content cannot be null.");

        var filePath = IdToFullPath(reportFile.Id);
        var directoryName = Path.GetDirectoryName(filePath);

        if (directoryName == null)
            throw new Exception("Diretorio inválido");
            
        if (!Directory.Exists(directoryName))
            Directory.CreateDirectory(directoryName);
        
        // Write file
        await File.WriteAllBytesAsync(filePath, reportFile.Content);
        return await FindByIdAsync(reportFile.Id);
    }

    /// <summary>
    /// Copies within the source's folder. Throws if the target name already exists, the source is
    /// missing, or its content could not be read.
    /// </summary>
    public async Task<ReportFile> DuplicateAsync(string id, string reportName)
    {
        // Requires content for duplication
        var originalFile = await FindByIdAsync(id, true);

        if (originalFile == null)
            throw new Exception($"Report with id {id} was not found");

        if (originalFile.Content == null)
            throw new ArgumentNullException("Content", "Report content cannot be null.");

        var sourcePath = IdToFullPath(originalFile.Id);
        var directoryName = Path.GetDirectoryName(sourcePath);

        if (directoryName == null)
            throw new Exception("Diretorio inválido");

        if (!Directory.Exists(directoryName))
            Directory.CreateDirectory(directoryName);

        // New filename in the same type (unix id handles directories)
        var newName = reportName + $".{_reportExtension}";

        var destPath = EnsureWithinReportDirectory(Path.Combine(directoryName, newName));

        // PT: copiar o ficheiro
        // dont overwrite existing file
        // Copia o ficheiro fisico com novo nome
        // Nao permite substituir caso vai criado um novo relatorio (pelo utilizador)
        // com o mesmo nome
        try
        {
            File.Copy(sourcePath, destPath, false);
            
            // Local times are set, so the new copy counts as modified now for
            // GetUpdatedSinceAsync.
            var date = DateTime.Now;
            File.SetCreationTime(destPath, date);
            File.SetLastWriteTime(destPath, date);
            File.SetLastAccessTime(destPath, date);
        }
        catch (IOException e)
        {
            throw new Exception("Failed to duplicate report: " + e.Message, e);
        }

        // PT: atualizar informacoes do novo relatorio
        var newId = Path.Combine(GetTypeIdFromId(originalFile.Id), newName).Replace('\\', '/');
        var newFile = await FindByIdAsync(newId);

        if (newFile == null)
            throw new Exception("Relatorio nao criado");

        return newFile;
    }

    /// <summary>
    /// Keeps the type folder. Throws if a file with the new name already exists.
    /// </summary>
    public async Task<ReportFile> RenameAsync(string id, string reportName)
    {
        // Load metadata (no content needed)
        var reportFile = await FindByIdAsync(id, false);
        if (reportFile == null)
            throw new Exception($"Report with id {id} was not found");

        // Current path
        var sourcePath = IdToFullPath(reportFile.Id);

        // Compute new path in the same folder using the new name
        var directoryName = Path.GetDirectoryName(sourcePath);
        if (directoryName == null)
            throw new Exception("Diretorio inválido");

        if (!Directory.Exists(directoryName))
            Directory.CreateDirectory(directoryName);

        // new filename
        var newName = reportName + $".{_reportExtension}";
        
        var destPath = EnsureWithinReportDirectory(Path.Combine(directoryName, newName));

        // Rename (move) the file. Do not overwrite if exists
        try
        {
            File.Move(sourcePath, destPath, overwrite: false);
        }
        catch (IOException e)
        {
            throw new Exception("Failed to rename report: " + e.Message, e);
        }

        // Return updated metadata
        var newId = Path.Combine(GetTypeIdFromId(reportFile.Id), newName).Replace('\\', '/');
        var updated = await FindByIdAsync(newId);
        
        if (updated == null)
            throw new Exception("Relatorio nao renomeado");

        return updated;
    }

    /// <summary>
    /// A missing file counts as success, so repeated deletes are idempotent.
    /// </summary>
    public async Task<bool> DeleteAsync(ReportFile reportFile)
    {
        // Monta o caminho real do ficheiro original
        var reportSourceFile = IdToFullPath(reportFile.Id);

        if (!File.Exists(reportSourceFile))
            return await Task.FromResult(true); // already deleted, treat as success

        try
        {
            File.Delete(reportSourceFile);
            return await Task.FromResult(true);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.ToString());
            return await Task.FromResult(false);
        }
    }

    /// <summary>
    /// Overwrites the file, then restores the remote LastModified so later change detection matches
    /// the remote set.
    /// </summary>
    public async Task<ReportFile> SyncAsync(ReportFile reportFile)
    {
        if (reportFile.Content == null)
            throw new ArgumentNullException("Content", "Report content cannot be null.");

        // build full file path from the entity id (expected unix format!)
        var filePath = IdToFullPath(reportFile.Id);

        // ensure directory exists
        var directoryName = Path.GetDirectoryName(filePath);
        if (directoryName == null)
            throw new Exception("Diretorio inválido");
            
        if (!Directory.Exists(directoryName))
            Directory.CreateDirectory(directoryName);

        // write/overwrite file with provided content
        await File.WriteAllBytesAsync(filePath, reportFile.Content);

        // set only LastWriteTime to the provided LastModified
        File.SetLastWriteTime(filePath, reportFile.LastModified);

        // if file creation time is newer than provided LastModified, move creation back
        if (File.GetCreationTimeUtc(filePath) > reportFile.LastModified)
            File.SetCreationTimeUtc(filePath, reportFile.LastModified);

        // return refreshed metadata
        return await FindByIdAsync(reportFile.Id, false);
    }
    
    /// <summary>
    /// Returns the input list, not the refreshed metadata from SyncAsync.
    /// </summary>
    public async Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities)
    {
        foreach (var entity in entities)
            await SyncAsync(entity); // sequential

        return entities;
    }
    
    /// <summary>
    /// Makes the local set match recordsToSync by id. Ids must already be normalized, or every
    /// record looks new and every local file gets deleted.
    /// </summary>
    public async Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync)
    {
        var currentRecords = await GetAllAsync(false);
    
        var currentRecordIds = currentRecords.Select(r => r.Id).ToHashSet();
        var recordsToSyncIds = recordsToSync.Select(r => r.Id).ToHashSet();

        var recordsToAdd = recordsToSync
            .Where(sync => !currentRecordIds.Contains(sync.Id))
            .ToList();
    
        var recordsToUpdate = recordsToSync
            .Where(sync => currentRecordIds.Contains(sync.Id))
            .ToList();

        var recordsToDelete = currentRecords
            .Where(current => !recordsToSyncIds.Contains(current.Id))
            .ToList();
    
        // Deletes run first, then adds, then updates.
        foreach (var item in recordsToDelete)
        {
            await DeleteAsync(item);
        }

        foreach (var item in recordsToAdd)
        {
            // UpdateAsync writes the content and creates the file and its folder when missing.
            await UpdateAsync(item);
        }

        foreach (var item in recordsToUpdate)
        {
            await UpdateAsync(item);
        }

        // Returns the snapshot taken before syncing, not the resulting state.
        return currentRecords;
    }
}
