/*
 * Terminal template index window. It resolves TerminalTemplateIndexVM from the service locator,
 * gives the view model this window through Window, and makes it the DataContext.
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
/// Interaction logic for TerminalTemplateIndexWindow.xaml
/// </summary>
public partial class TerminalTemplateIndexWindow : BackofficeWindow
{
    public TerminalTemplateIndexWindow()
    {
        InitializeComponent();
        var vm = ServiceLocator.GetRequiredService<TerminalTemplateIndexVM>();
        vm.Window = this;
        DataContext = vm;
    }
}
