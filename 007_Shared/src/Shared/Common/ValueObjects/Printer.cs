/*
 * Names a printer and its type, optionally tied to a terminal.
 */
namespace Shared.Common.ValueObjects;

public class Printer
{
    public Guid? TerminalId;
    public required string Name;
    public required PrinterType PrinterType;
}
