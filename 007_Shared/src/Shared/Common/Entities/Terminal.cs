/*
 * Describes a workstation's output setup. For documents, pallet labels, Exp pallet labels and
 * packaging labels, it holds a printer name, a printer terminal id and a report, plus a copy count
 * for all but packaging labels. Unlike the other entities, it derives from ObservableObject
 * directly, so it has no Id, audit or deletion fields.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Entities;

/// <summary>
/// Terminal / workstation with its printer configuration and default reports.
/// </summary>
public partial class Terminal : ObservableObject
{
    [ObservableProperty]
    public partial string Name { get; set; } = null!;

    [ObservableProperty]
    public partial string? Code { get; set; }

    [ObservableProperty]
    public partial string? DocumentPrinter { get; set; }

    /// <summary>
    /// This id sits beside the printer name; nothing here chooses one over the other.
    /// </summary>
    [ObservableProperty]
    public partial Guid? DocumentPrinterTerminalId { get; set; }

    [ObservableProperty]
    public partial string? DocumentReport { get; set; }

    /// <summary>
    /// Copy counts start at 1; nothing here limits them to positive values.
    /// </summary>
    [ObservableProperty]
    public partial int DocumentNumCopies { get; set; } = 1;

    [ObservableProperty]
    public partial string? PalletLabelPrinter { get; set; }

    [ObservableProperty]
    public partial Guid? PalletLabelPrinterTerminalId { get; set; }

    [ObservableProperty]
    public partial string? PalletLabelReport { get; set; }

    [ObservableProperty]
    public partial int PalletLabelNumCopies { get; set; } = 1;

    [ObservableProperty]
    public partial string? ExpPalletLabelPrinter { get; set; }

    [ObservableProperty]
    public partial Guid? ExpPalletLabelPrinterTerminalId { get; set; }

    [ObservableProperty]
    public partial string? ExpPalletLabelReport { get; set; }

    [ObservableProperty]
    public partial int ExpPalletLabelNumCopies { get; set; } = 1;

    [ObservableProperty]
    public partial string? PackagingLabelPrinter { get; set; }

    [ObservableProperty]
    public partial Guid? PackagingLabelPrinterTerminalId { get; set; }

    [ObservableProperty]
    public partial string? PackagingLabelReport { get; set; }
}
