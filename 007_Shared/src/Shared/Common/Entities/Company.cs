namespace Shared.Common.Entities;

/// <summary>
/// The company that runs the packing centre: identification, address and GS1 numbering data.
/// </summary>
public class Company : BaseDbEntity
{
    public string VatNumber { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public Guid? CountryId { get; set; }
    public string Phone { get; set; } = string.Empty;
    public string GS1Prefix { get; set; } = string.Empty;
    public string Gln { get; set; } = string.Empty;

    public Country? Country { get; set; }
}
