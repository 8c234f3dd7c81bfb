using PolyType;
using Shared.Common.Models;

namespace Shared.Common.Entities;

/// <summary>
/// Document line item for invoices, jobs, quotes, and WIP reports.
/// Tracks both plan (budget) and actual (performed) quantities.
/// Polymorphic via LinkedEntityType (Job, Phase, Wip, Quote, Invoice).
/// </summary>
[GenerateShape<DocumentLine>]
public class DocumentLine : DocumentLineBase
{
    /// <summary>
    /// Unique identifier for this line item from source system (Syntax).
    /// </summary>
    public string? SourceId { get; set; }
}
