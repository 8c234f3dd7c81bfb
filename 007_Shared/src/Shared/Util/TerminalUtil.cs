using Shared.Common.Entities;

namespace Shared.Util;

/// <summary>
/// Include paths for loading terminal records.
/// </summary>
public static class TerminalUtil
{
    private const string Rules = nameof(Terminal.TerminalDocumentTemplateRules);

    /// <summary>
    /// Includes to be used *when fetching* the current terminal of a scanning or touch terminal:
    /// type, location, series, grader, component and finished product locations, and the document
    /// printing rules.
    /// </summary>
    public static string[] PdaIncludes =>
    [
        nameof(Terminal.TerminalType),
        nameof(Terminal.Location),
        nameof(Terminal.Series),
        nameof(Terminal.EggGrader),
        nameof(Terminal.ComponentLocation),
        nameof(Terminal.FinishedProductLocation),
        Rules,
        $"{Rules}.{nameof(TerminalDocumentTemplateRule.DocumentType)}",
    ];

    /// <summary>
    /// Includes to be used *when fetching* entity for edit operations. The document printing rules
    /// must be loaded, since saving a terminal replaces its rules with the ones it carries.
    /// </summary>
    public static string[] EditIncludes =>
    [
        .. PdaIncludes,
        $"{Rules}.{nameof(TerminalDocumentTemplateRule.PrinterTerminal)}",
        nameof(Terminal.TerminalTemplate),
        $"{nameof(Terminal.TerminalTemplate)}.{nameof(TerminalTemplate.TerminalTemplateScreens)}",
        $"{nameof(Terminal.TerminalTemplate)}.{nameof(TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}",
        nameof(Terminal.PalletLabelPrinterTerminal),
        nameof(Terminal.ExpPalletLabelPrinterTerminal),
        nameof(Terminal.PackagingLabelPrinterTerminal),
    ];
}
