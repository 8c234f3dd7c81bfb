namespace Shared.Common.Entities;

public class Address
{
    /// <summary>
    /// All address fields are nullable, so every part may be absent.
    /// </summary>
    public string? AddressFirstLine { get; set; }

    public string? AddressSecondLine { get; set; }

    public string? City { get; set; }

    public string? PostalCode { get; set; }

    /// <summary>
    /// Null when no country is set.
    /// </summary>
    public Country? Country { get; set; }
}
