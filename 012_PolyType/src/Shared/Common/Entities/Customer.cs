/*
 * Entity for a customer with contact fields, an optional country and a list of addresses that
 * starts empty.
 */
using QR.Shared.Entities.Validations;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

[Table("Customers", Schema = "QRCore")]
public class Customer : BaseDbEntity
{
    public string Code { get; set; } = null!;

    /// <summary>
    /// nameof ties the validation rule to the CountryId property, so renaming CountryId keeps that
    /// link compiling.
    /// </summary>
    [RequiredIfSet(nameof(CountryId))]
    public string VatNumber { get; set; } = null!;
    public string Name { get; set; } = null!;
    public Guid? CountryId { get; set; }

    public string? Phone { get; set; }
    public string? Mobile { get; set; }
    public string? Email { get; set; }
    public string? CAE { get; set; }
    public string? Gln { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// Declared nullable yet given null!, so it starts null until a country is set or loaded.
    /// </summary>
    public Country? Country { get; set; } = null!;
    public List<CustomerAddress> CustomerAddresses { get; set; } = [];
}
