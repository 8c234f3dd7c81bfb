/*
 * Serves a fixed list of report types, each an id with a display name, built once on first
 * request.
 */
using Shared.Common.Entities;

namespace Reporting.Services;


public class ReportTypeService
{
    /// <summary>
    /// Wraps the synchronous list in an already completed task.
    /// </summary>
    public Task<List<ReportType>> GetAllAsync()
    {
        return Task.FromResult(GetAll());
    }
    
    public List<ReportType> GetAll()
    {
        return _all.Value;
    }

    /// <summary>
    /// Every GetAll call returns this same list instance.
    /// </summary>
    private readonly Lazy<List<ReportType>> _all = new(() => new List<ReportType>()
    {
        new() { Id = "documents", Name = "Documentos" },
        new() { Id = "productlabellist", Name = "Listagens Etiquetas de Produto" },
        new() { Id = "palletlabels", Name = "Etiquetas de Palete" },
        new() { Id = "packaginglabels", Name = "Etiquetas de Embalagens" },
        new() { Id = "productlabels", Name = "Etiquetas de Produto" },
        new() { Id = "stocklisting", Name = "Listagem de Stock" }
    });
}
