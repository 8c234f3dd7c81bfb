/*
 * Runs an operation that gets an integer progress reporter and a cancellation token, and returns
 * its result.
 */
namespace Shared.Client.Interfaces;

public interface IProgressDialogManager<T>
{
    T? Show(Func<IProgress<int>, CancellationToken, Task<T?>> Operation);
}
