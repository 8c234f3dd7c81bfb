/*
 * Hosts an EggProducerSearchViewModel built from the production system, producer type and optional
 * locations. When the view model raises RequestClose, the chosen egg origin is stored in Result
 * before the dialog closes, so callers read Result after ShowDialog returns.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class EggProducerSearchDialog : TerminalDialog
{
    public EggOrigin? Result;

    public EggProducerSearchDialog(Guid? eggProductionSystemId, EggProducerTypeCode? eggProducerTypeCode, List<Guid>? locationIds = null)
    {
        InitializeComponent();
        var viewModel = new EggProducerSearchViewModel(eggProductionSystemId, eggProducerTypeCode, locationIds);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, EggOrigin? result)
    {
        // Result is assigned before DialogResult, because setting DialogResult closes the dialog.
        Result = result;
        DialogResult = hasResult;
    }
}
