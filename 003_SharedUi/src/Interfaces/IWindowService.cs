using System.Threading.Tasks;

namespace Shared.Ui.Interfaces;

/// <summary>
/// Contract for view-model driven window orchestration.
/// </summary>
public interface IWindowService
{
    /// <summary>
    /// Displays the window bound to the supplied view-model as a modal dialog.
    /// </summary>
    /// <typeparam name="TViewModel">Type of the view-model that drives the window.</typeparam>
    /// <typeparam name="TResult">Type returned by the view-model.</typeparam>
    /// <param name="viewModel">View-model providing the content for the window.</param>
    Task<TResult> ShowDialogAsync<TViewModel, TResult>(TViewModel viewModel);

    /// <summary>
    /// Displays the window bound to the supplied view-model as a normal window (non-modal).
    /// </summary>
    /// <typeparam name="TViewModel">Type of the view-model that drives the window.</typeparam>
    void ShowWindow<TViewModel>();
}
