/*
 * Asks for a decimal through a view model given a title, label, initial value, minimum and
 * optional maximum; on its close request, the value goes to Result and DialogResult follows the
 * hasResult flag.
 */
using Shared.Client.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class NumericInputDialog : TerminalDialog
{
    public decimal? Result { get; private set; }

    public NumericInputDialog()
    {
        InitializeComponent();
    }

    public NumericInputDialog(
        string title = "",
        string label = "",
        decimal initialValue = 1,
        decimal min = 1,
        decimal? max = null)
    {
        var viewModel = new NumericInputDialogViewModel(title, label, initialValue, min, max);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, decimal? result)
    {
        Result = result;
        // A false hasResult marks no answer, but Result still takes whatever value was passed,
        // possibly null.
        DialogResult = hasResult;
    }
}
