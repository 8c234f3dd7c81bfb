using Shared.Wpf.Components;
using Shared.Wpf.Managers;

namespace Backoffice.UI.Views;

/// <summary>
/// Touch terminal window hosting the terminal view; scanner text typed into it reaches the
/// terminal interface manager.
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
