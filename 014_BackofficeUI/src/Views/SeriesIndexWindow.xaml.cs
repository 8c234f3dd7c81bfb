/*
 * Series index window. It resolves SeriesIndexVM from the service locator, hands the view model
 * this window, and binds to it after the XAML is built.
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
/// Interaction logic for SeriesIndexWindow.xaml
/// </summary>
public partial class SeriesIndexWindow : BackofficeWindow
{
    public SeriesIndexWindow()
    {
        InitializeComponent();
        var vm = ServiceLocator.GetRequiredService<SeriesIndexVM>();
        vm.Window = this;
        DataContext = vm;
    }
}
