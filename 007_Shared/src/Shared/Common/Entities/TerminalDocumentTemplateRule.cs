/*
 * Per-terminal print rule for one document type: a report, a printer name, an optional printer
 * terminal and a copy count, matching the fixed print targets on Terminal.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class TerminalDocumentTemplateRule : BaseDbEntity
{
    public Guid? TerminalId { get; set; }

    public Guid? DocumentTypeId { get; set; }

    public string Report { get; set; } = string.Empty;

    public string Printer { get; set; } = string.Empty;

    public Guid? PrinterTerminalId { get; set; }

    /// <summary>
    /// New rules default to one copy.
    /// </summary>
    public int NumCopies { get; set; } = 1;

    public DocumentType? DocumentType { get; set; }

    public Terminal? PrinterTerminal { get; set; }
}
