/*
 * Supplies an extension that awaits a task and logs any exception it throws, tagged with a
 * caller-given context label.
 */
namespace Shared.Client.Wpf.ViewModels;

using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using CloneExtensions;
using CommunityToolkit.Mvvm.Input;
using global::Microsoft.Extensions.Logging;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DI;
using Shared.Ui;

internal static class ProductionRunViewModelTaskExtensions
{
    public static async Task LogExceptions(this Task task, ILogger logger, string context)
    {
        try
        {
            await task;
        }
        catch (Exception ex)
        {
            // The exception is logged and not rethrown, so the returned task always completes
            // successfully.
            logger.LogError(ex, "Unhandled exception in {Context}", context);
        }
    }
}
