/*
 * Closes the dialog with its bound DummyQualityControlModel instance as the OK result.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Server.Client.Models;

namespace Server.Client.Dialogs;

public partial class QualityControlDialog
{
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = default!;

    [Parameter]
    public DummyQualityControlModel DummyQualityControlModel { get; set; } = new DummyQualityControlModel();  

    void Confirm() => MudDialog.Close(DialogResult.Ok(DummyQualityControlModel));
}
