/*
 * Contract for an object that receives a string and handles it asynchronously, returning a Task.
 */
using System.Threading.Tasks;

namespace Shared.Wpf.Interfaces;

public interface ITextInputHandler
{
    Task HandleTextInputAsync(string text);
}
