/*
 * Presents a CustomerAddress entity as an editable model, reading each field from the wrapped
 * entity and writing through SetProperty. Its one computed read is Name, which depends on the
 * address type code. As in the sibling models, the Country setter keeps the privately set
 * CountryId in step.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class CustomerAddressModel : BaseEntityModel<CustomerAddress, CustomerAddressModel>, IFactory<CustomerAddress, CustomerAddressModel>
{
    public CustomerAddressModel() : this(new CustomerAddress()) { }

    public CustomerAddressModel(CustomerAddress customer) : base(customer) { }

    #region Factory
    public static CustomerAddressModel New(CustomerAddress e) => new(e);
    #endregion

    #region Entity Properties

    public Guid? Id => _entity.Id;

    public string Name
    {
        // Shipping addresses show the stored name as is. Any other type with a blank or whitespace
        // name shows the fixed label "Morada Fiscal" instead. For example, a non-shipping address
        // with Name " " reads back as that label, while the entity still holds " ".
        get => CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping
            ? _entity.Name!
            : (string.IsNullOrWhiteSpace(_entity.Name) ? "Morada Fiscal" : _entity.Name);
        // Writes the raw value, so the fallback label reaches the entity only if it is assigned
        // explicitly.
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public CustomerAddressTypeCode CustomerAddressTypeCode
    {
        get => _entity.CustomerAddressTypeCode;
        set => SetProperty(_entity.CustomerAddressTypeCode, value, _entity, (u, n) => u.CustomerAddressTypeCode = n);
    }

    public string Address
    {
        get => _entity.Address!;
        set => SetProperty(_entity.Address, value, _entity, (u, n) => u.Address = n);
    }

    public string Address2
    {
        get => _entity.Address2!;
        set => SetProperty(_entity.Address2, value, _entity, (u, n) => u.Address2 = n);
    }

    public string City
    {
        get => _entity.City!;
        set => SetProperty(_entity.City, value, _entity, (u, n) => u.City = n);
    }

    public string PostalCode
    {
        get => _entity.PostalCode!;
        set => SetProperty(_entity.PostalCode, value, _entity, (u, n) => u.PostalCode = n);
    }

    public Guid? CountryId
    {
        get => _entity.CountryId;
        // Private, so the id moves only with the Country object below.
        private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n);
    }

    public string Gln
    {
        get => _entity.Gln!;
        set => SetProperty(_entity.Gln, value, _entity, (u, n) => u.Gln = n);
    }

    public Country Country
    {
        get => _entity.Country!;
        set
        {
            // Copies the new country's Id, or null, into CountryId only when SetProperty reports a
            // change.
            if (SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n))
                CountryId = value?.Id;
        }
    }

    #endregion
}
