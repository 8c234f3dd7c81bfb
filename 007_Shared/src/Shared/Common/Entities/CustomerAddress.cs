using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// One address of a customer, e.g. a delivery address chosen on documents and offline shipments.
/// </summary>
public class CustomerAddress : BaseDbEntity
{
    public Guid? CustomerId { get; set; }
    public CustomerAddressTypeCode CustomerAddressTypeCode { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string Address2 { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public Guid? CountryId { get; set; }
    public string Gln { get; set; } = string.Empty;

    public Customer? Customer { get; set; }
    public Country? Country { get; set; }
}
