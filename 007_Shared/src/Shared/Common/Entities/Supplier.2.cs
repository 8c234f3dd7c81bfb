/*
 * Supplier master data: code, VAT number, address and contact strings, all defaulting to empty,
 * with an optional country and an active flag. It also holds optional lists of egg producer sites
 * and supplied product types.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class Supplier : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string VatNumber { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string Address2 { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public string Phone { get; set; } = string.Empty;
    public string Mobile { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string CAE { get; set; } = string.Empty;

    public Guid? CountryId { get; set; }
    public bool IsActive { get; set; }

    public Country? Country { get; set; }
    /// <summary>
    /// Both lists are nullable; each SupplierProductType row links this supplier to one ProductType
    /// it supplies.
    /// </summary>
    public List<EggProducerSite>? EggProducerSites { get; set; }
    public List<SupplierProductType>? SupplierProductTypes { get; set; }
}
