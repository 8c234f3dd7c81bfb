using Shared.Wpf.Components;
using Shared.Wpf.Managers;

namespace BarnEntry.Views;

/// <summary>
/// Touch terminal window hosting the terminal view (egg entry and the other screens of the
/// terminal's template); scanner text typed into it reaches the terminal interface manager.
/// </summary>
public partial class TerminalWindow : BaseTerminalWindow
{
    public TerminalWindow(TerminalInterfaceManager terminalInterfaceManager)
    {
        InitializeComponent();
        terminalInterfaceManager.TerminalWindow = this;
        TerminalView.RequestClose += (_, _) => Close();
    }
}
