using System;
using System.Threading.Tasks;
using System.Windows;

namespace Shared.Wpf.Managers;

/// <summary>
/// Shared state of the terminal user interface: the main terminal window, the scale factors that
/// terminal dialogs apply to their content, and the handler that receives scanner text typed into
/// the terminal window.
/// </summary>
public class TerminalInterfaceManager
{
    public Window? TerminalWindow { get; set; }

    public double ScaleX { get; set; } = 1;

    public double ScaleY { get; set; } = 1;

    /// <summary>
    /// Only one handler is held; setting it replaces the previous one.
    /// </summary>
    public Func<string, Task>? InputReceivedAsync { get; set; }
}
