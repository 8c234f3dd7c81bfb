/*
 * Immutable print settings with a validity check that callers can run before printing.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Dtos.Print;

/// <summary>
/// Immutable record for print options.
/// </summary>
public record PrintOptions(
    PrinterType PrinterType,
    string Printer,
    Guid? PrinterTerminalId,
    string ReportFileId,
    int NumCopies)
{
    public bool IsValid()
    {
        // A remote printer needs a terminal id. Any other printer type skips this check.
        if (PrinterType == PrinterType.Remote && !PrinterTerminalId.HasValue)
            return false;

        // For example, NumCopies of 0 or a blank Printer returns false.
        return !string.IsNullOrWhiteSpace(Printer)
            && !string.IsNullOrWhiteSpace(ReportFileId)
            && NumCopies > 0;
    }
}
