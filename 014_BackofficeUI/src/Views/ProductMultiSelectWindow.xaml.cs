/*
 * Modal product picker seeded with preselected ids, returning the chosen ids through Result.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class ProductMultiSelectWindow : BackofficeWindow
{
    public List<Guid>? Result;

    public ProductMultiSelectWindow(List<Guid>? selectedProductIds = null)
    {
        var vm = new ProductMultiSelectVM(selectedProductIds);
        vm.Window = this;
        DataContext = vm;
        vm.RequestClose += ViewModel_RequestClose;
        // Disposes the view model on every close path.
        Closed += (_, _) => vm.Dispose();

        // Runs after DataContext is set, so bindings resolve against the view model immediately.
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, List<Guid>? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
