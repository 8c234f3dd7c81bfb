/*
 * Hosts the location multi-select view model as a dialog and passes the optional filter and
 * includes straight through to it. When the view model asks to close, the selected list is copied
 * into Result.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Wpf.Components;
using System.Collections.Generic;
using System.Windows;

namespace Shared.Client.Wpf.BackofficeWindows;
public partial class LocationMultiSelectWindow : BackofficeWindow
{
    public List<Location>? Result;
    public LocationMultiSelectWindow(LocationFilter? filter = null, string[]? includes = null)
    {
        LocationMultiselectVM viewModel = new(filter, includes);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, List<Location>? result)
    {
        // Result is passed through as is, so the caller should check the ShowDialog return value,
        // taken from hasResult, before reading it.
        Result = result;
        DialogResult = hasResult;
    }
}
