/*
 * Hosts the handling-unit multi-select view model. When the view model requests closing, this
 * window copies its chosen Guids into Result for the caller.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class HandlingUnitMultiSelectWindow : BackofficeWindow
{
    public List<Guid>? Result;

    public HandlingUnitMultiSelectWindow(List<HandlingUnit> handlingUnits)
    {
        var viewModel = new HandlingUnitMultiSelectVM(handlingUnits);
        this.DataContext = viewModel;
        viewModel.Window = this;

        viewModel.RequestClose += ViewModel_RequestClose;

        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, List<Guid>? result)
    {
        Result = result;
        // Result is set before DialogResult, because setting DialogResult closes a modal window.
        DialogResult = hasResult;
    }
}
