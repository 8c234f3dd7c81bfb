/*
 * Registers a printer name for a terminal, linked by TerminalId with a navigation back to the
 * Terminal.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class TerminalPrinter : BaseDbEntity
{
    public Guid? TerminalId { get; set; }

    public string Name { get; set; } = string.Empty;

    public Terminal? Terminal { get; set; }
}
