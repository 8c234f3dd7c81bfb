/*
 * Names a stock tracking type by code and display name, inheriting identity, audit fields and
 * change notification from BaseEntity.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Entities;

/// <summary>
/// Stock tracking types
/// </summary>
public partial class StockTrackingType : BaseEntity
{
    [ObservableProperty]
    public partial string Code { get; set; } = null!;

    [ObservableProperty]
    public partial string Name { get; set; } = null!;
}
