/*
 * Extends Option with an observable decimal count, initialised from the constructor's count
 * argument.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

public partial class OptionWithCount<T>(T item, string display, decimal count) : Option<T>(item, display)
{
    [ObservableProperty]
    private decimal count = count;
}
