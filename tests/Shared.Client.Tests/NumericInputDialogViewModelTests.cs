/*
 * Checks that confirming the dialog with a value above its maximum, here 50 against a range of 1
 * to 1, never hands a confirmed value to the close handler.
 */
using Shared.Client.ViewModels;

namespace Shared.Client.Tests;

public class NumericInputDialogViewModelTests
{
    [Fact]
    public void A_value_above_the_maximum_is_not_confirmed()
    {
        var viewModel = new NumericInputDialogViewModel("Quantidade para pré-impressão", "Quantidade", min: 1, max: 1);
        decimal? confirmed = null;
        viewModel.RequestClose += (_, value) => confirmed = value;

        viewModel.Value = 50;
        viewModel.ConfirmCommand.Execute(null);

        Assert.Null(confirmed);
    }
}
