/*
 * Terminal index window. It resolves TerminalIndexVM from the service locator, hands the view
 * model this window, and binds to it after the XAML is built.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for TerminalIndexWindow.xaml
/// </summary>
public partial class TerminalIndexWindow : BackofficeWindow
{
    public TerminalIndexWindow()
    {
        InitializeComponent();
        var vm = ServiceLocator.GetRequiredService<TerminalIndexVM>();
        vm.Window = this;
        DataContext = vm;
    }
}
