/*
 * Configures a terminal with four print targets: documents, pallet labels, exp pallet labels and
 * packaging labels. Each target has an optional printer terminal, a printer name, a report and a
 * copy count. The terminal is also tied to a location, a series, an egg grader, component and
 * finished product locations, a template and a type. It holds per-document-type print rules and a
 * printer list. The four printer terminal navigations point back at Terminal itself.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class Terminal : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    /// <summary>
    /// When set, DocumentPrinterTerminalId refers to another Terminal row, and the same pattern
    /// repeats for each print target below.
    /// </summary>
    public Guid? DocumentPrinterTerminalId { get; set; }
    public string DocumentPrinter { get; set; } = string.Empty;
    public string DocumentReport { get; set; } = string.Empty;
    /// <summary>
    /// Copy counts start at 1 for new objects, and nothing here rejects zero or negative values.
    /// </summary>
    public int DocumentNumCopies { get; set; } = 1;
    public Guid? PalletLabelPrinterTerminalId { get; set; }
    public string PalletLabelPrinter { get; set; } = string.Empty;
    public string PalletLabelReport { get; set; } = string.Empty;
    public int PalletLabelNumCopies { get; set; } = 1;
    public Guid? ExpPalletLabelPrinterTerminalId { get; set; }
    public string ExpPalletLabelPrinter { get; set; } = string.Empty;
    public string ExpPalletLabelReport { get; set; } = string.Empty;
    public int ExpPalletLabelNumCopies { get; set; } = 1;
    public Guid? PackagingLabelPrinterTerminalId { get; set; }
    public string PackagingLabelPrinter { get; set; } = string.Empty;
    public string PackagingLabelReport { get; set; } = string.Empty;
    public int PackagingLabelNumCopies { get; set; } = 1;
    public Guid? TerminalTemplateId { get; set; }
    public Guid? TerminalTypeId { get; set; }
    public string TradeLotCodeAlgorithmKey { get; set; } = string.Empty;
    public Guid? LocationId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? EggGraderId { get; set; }
    public Guid? ComponentLocationId { get; set; }
    public Guid? FinishedProductLocationId { get; set; }
    public bool IsJalmeRelPackagingPrintActive { get; set; }
    /// <summary>
    /// The enum is nullable, so null is a state of its own, distinct from every defined policy
    /// value.
    /// </summary>
    public BatchConfirmationPolicy? BatchConfirmationPolicy { get; set; }
    public string FreedotFolder { get; set; } = string.Empty;
    public bool IsActive { get; set; }

    public Location? Location { get; set; }
    public Series? Series { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Location? ComponentLocation { get; set; }
    public Location? FinishedProductLocation { get; set; }
    public TerminalTemplate? TerminalTemplate { get; set; }
    public TerminalType? TerminalType { get; set; }
    public List<TerminalPrinter>? TerminalPrinters { get; set; }
    /// <summary>
    /// Each rule has the same report, printer, printer terminal and copy count shape as the fixed
    /// print targets above, but applies to a single document type.
    /// </summary>
    public List<TerminalDocumentTemplateRule>? TerminalDocumentTemplateRules { get; set; }

    public Terminal? DocumentPrinterTerminal { get; set; }
    public Terminal? PalletLabelPrinterTerminal { get; set; }
    public Terminal? ExpPalletLabelPrinterTerminal { get; set; }
    public Terminal? PackagingLabelPrinterTerminal { get; set; }
}
