/*
 * Provides nullable identity and user-audit keys, created and updated timestamps and a deletion
 * flag to the entities that inherit it, each as a change-notifying property generated by the MVVM
 * toolkit.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Entities;

/// <summary>
/// Identity and audit fields shared by entities.
/// </summary>
public partial class BaseEntity : ObservableObject
{
    [ObservableProperty]
    public partial Guid? Id { get; set; }

    [ObservableProperty]
    public partial Guid? CreatedByUserId { get; set; }

    [ObservableProperty]
    public partial Guid? UpdatedByUserId { get; set; }

    [ObservableProperty]
    public partial DateTime CreatedAt { get; set; }

    [ObservableProperty]
    public partial DateTime UpdatedAt { get; set; }

    /// <summary>
    /// Only a flag here; setting it removes nothing.
    /// </summary>
    [ObservableProperty]
    public partial bool IsDeleted { get; set; }
}
