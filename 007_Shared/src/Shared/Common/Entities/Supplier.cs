/*
 * Holds a supplier's identification, contact and address details, an active flag, and its linked
 * country, egg producer sites and product-type links, all as change-notifying properties on the
 * BaseEntity base.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Entities;

/// <summary>
/// Supplier (for egg supply chain purposes).
/// </summary>
public partial class Supplier : BaseEntity
{
    [ObservableProperty]
    public partial string Code { get; set; } = null!;

    [ObservableProperty]
    public partial string? VatNumber { get; set; }

    [ObservableProperty]
    public partial string Name { get; set; } = null!;

    [ObservableProperty]
    public partial string? Address { get; set; } = null!;

    [ObservableProperty]
    public partial string? Address2 { get; set; } = null!;

    [ObservableProperty]
    public partial string? City { get; set; } = null!;

    [ObservableProperty]
    public partial string? PostalCode { get; set; } = null!;

    /// <summary>
    /// CountryId and the Country navigation are separate properties; nothing here keeps them in
    /// step, so setting one leaves the other unchanged.
    /// </summary>
    [ObservableProperty]
    public partial Guid? CountryId { get; set; }

    [ObservableProperty]
    public partial string? Phone { get; set; } = null!;

    [ObservableProperty]
    public partial string? Mobile { get; set; } = null!;

    [ObservableProperty]
    public partial string? Email { get; set; } = null!;

    /// <summary>
    /// CAE number.
    /// </summary>
    [ObservableProperty]
    public partial string? CAE { get; set; }

    /// <summary>
    /// Starts true, so a new supplier counts as active until this is cleared.
    /// </summary>
    [ObservableProperty]
    public partial bool IsActive { get; set; } = true;

    [ObservableProperty]
    public partial Country? Country { get; set; }

    /// <summary>
    /// Both collections start empty rather than null; adding to a list raises no change
    /// notification, only assigning a new list does.
    /// </summary>
    [ObservableProperty]
    public partial List<EggProducerSite> EggProducerSites { get; set; } = [];

    [ObservableProperty]
    public partial List<SupplierProductType> SupplierProductTypes { get; set; } = [];
}
