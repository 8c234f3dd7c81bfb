/*
 * Declares plain, error and warning toasts, each taking a message plus an optional title and area
 * that default to empty strings.
 */
namespace Shared.Client.Interfaces;

public interface IToastManager
{
    void Show(string message, string title = "", string area = "");

    void ShowError(string message, string title = "", string area = "");

    void ShowWarning(string message, string title = "", string area = "");
}
