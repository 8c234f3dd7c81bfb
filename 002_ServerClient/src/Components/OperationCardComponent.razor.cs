using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Server.Client.Components;

/// <summary>
/// Component responsible for rendering the card for an operation
/// </summary>
public partial class OperationCardComponent
{
    #region Parameters

    /// <summary>
    /// The name of the operation associated with this component
    /// </summary>
    [Parameter, EditorRequired]
    public required string Name { get; set; } = default!;

    /// <summary>
    /// The path for the icon associated with this component
    /// </summary>
    [Parameter, EditorRequired]
    public required string Icon { get; set; } = default!;

    /// <summary>
    /// The counter for the operation represented by this component
    /// </summary>
    [Parameter, EditorRequired]
    public required int Count { get; set; }

    /// <summary>
    /// Additional attributes applied to the card
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = new Dictionary<string, object>();
    #endregion

    #region Injected Services

    [Inject]
    private IDialogService DialogService { get; set; } = default!;

    #endregion
}
