/*
 * Holds a report file's metadata and optional content bytes; it derives from BaseEntity and is
 * keyed by a string Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ReportFile : BaseEntity
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string ReportTypeId { get; set; } = string.Empty;
    public DateTime LastModified { get; set; }
    public long Size { get; set; }
    public byte[]? Content { get; set; }

    /// <summary>
    /// Length is checked first, so an empty Name returns false instead of throwing; for example
    /// "_header" is internal and "header" is not.
    /// </summary>
    public bool IsInternal => Name.Length > 0 && Name[0] == '_';
}
