/*
 * Events carrying the terminal that connected or disconnected, one class per transition.
 */
using Shared.Common.Entities;

namespace Shared.Events;

public class TerminalConnectedEvent(Terminal terminal)
{
    public Terminal Terminal { get; } = terminal;
}

public class TerminalDisconnectedEvent(Terminal terminal)
{
    public Terminal Terminal { get; } = terminal;
}
