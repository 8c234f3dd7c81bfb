/*
 * Stores a postal address as a database entity; each address field and the country link may be
 * null.
 */
namespace Shared.Common.Entities;

public class Address : BaseDbEntity
{
    public string? Street { get; set; }

    public string? Street2 { get; set; }

    public string? City { get; set; }

    public string? PostalCode { get; set; }

    public Guid? CountryId { get; set; }

    public Country? Country { get; set; }
}
