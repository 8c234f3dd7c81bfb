/*
 * Entity for a carrier record with contact details and two separate optional country references:
 * one tied to the carrier itself and one to its postal address.
 */
using Shared.Common.Enums;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

[Table("Carriers", Schema = "QRCore")]
[Serializable]
public class Carrier: BaseDbEntity
{
    public string Code { get; set; } = null!;
    public Guid? CountryId { get; set; }
    public string? VatNumber { get; set; }
    public string Name { get; set; } = null!;
	/// <summary>
	/// Holds the carrier type as a plain enum value, alongside the CarrierType object below.
	/// </summary>
	public CarrierTypeCode CarrierTypeCode { get; set; }
    public string? Address { get; set; }
    public string? Address2 { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
    public Guid? AddressCountryId { get; set; }
    public string? Phone { get; set; }
    public string? Email { get; set; }
    public string? Gln { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// By naming convention, Country pairs with CountryId and AddressCountry pairs with
    /// AddressCountryId, so the two links stay separate.
    /// </summary>
    public Country? Country { get; set; }
    public Country? AddressCountry { get; set; }
    /// <summary>
    /// The private setter means outside code can only read this, and it is never assigned inside
    /// the class.
    /// </summary>
    public CarrierType CarrierType { get; private set; } = null!;
}
