/*
 * Dialog for picking several units of measure. It builds its view model from an optional filter
 * and include list and waits for the view model to raise RequestClose. The chosen list is then
 * exposed through Result.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Wpf.Components;
using Notification.Wpf;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for ProductUomMultiSelectWindow.xaml
/// </summary>
public partial class ProductUomMultiSelectWindow : BackofficeWindow
{
    /// <summary>
    /// Stays null until RequestClose fires, so read it after ShowDialog returns.
    /// </summary>
    public List<UOM> Result;

    public ProductUomMultiSelectWindow(UomFilter filter = null, string[] includes = null)
    {
        var viewModel = new ProductUomMultiselectVM(filter, includes);
        viewModel.Window = this;
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        // The view model is disposed once the window has closed, whatever the dialog outcome was.
        Closed += (_, _) => viewModel.Dispose();
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, List<UOM> result)
    {
        Result = result;
        // On a window shown with ShowDialog, setting DialogResult closes it and makes ShowDialog
        // return hasResult.
        DialogResult = hasResult;
    }
}
