/*
 * Report index window. It binds to ReportIndexVM from the service locator and closes itself when
 * that view model raises RequestClose.
 */
using System.ComponentModel;
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for ReportIndexWindow.xaml
/// </summary>
public partial class ReportIndexWindow : BackofficeWindow
{
    public ReportIndexWindow()
    {
        InitializeComponent();
        
        // Inside a XAML designer the constructor stops here. No view model is resolved, nothing is
        // subscribed, and DataContext stays unset.
        if (DesignerProperties.GetIsInDesignMode(new DependencyObject())) return;

        var vm = ServiceLocator.GetRequiredService<ReportIndexVM>();
        vm.Window = this;
        vm.RequestClose += ViewModel_RequestClose ;

        DataContext = vm;
    }

    private void ViewModel_RequestClose()
    {
        this.Close();
    }
}
