/*
 * Wraps an Address entity so that its street lines, city, postal code and country are edited
 * through properties that write straight into the wrapped entity via the base class's SetProperty.
 * Reads return the entity's current values, and Id is read-only. Setting Country also sets
 * CountryId from the new country's Id, so the two stay in step, and CountryId has no public
 * setter.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public sealed class AddressModel : BaseEntityModel<Address, AddressModel>, IFactory<Address, AddressModel>
{
    public AddressModel() : this(new Address()) { }
    public AddressModel(Address address) : base(address) { }
    public static AddressModel New(Address e) => new(e);

    public Guid? Id => _entity.Id;

    public string? Street
    {
        get => _entity.Street;
        set => SetProperty(_entity.Street, value, _entity, (u, n) => u.Street = n);
    }

    public string? Street2
    {
        get => _entity.Street2;
        set => SetProperty(_entity.Street2, value, _entity, (u, n) => u.Street2 = n);
    }

    public string? City
    {
        get => _entity.City;
        set => SetProperty(_entity.City, value, _entity, (u, n) => u.City = n);
    }

    public string? PostalCode
    {
        get => _entity.PostalCode;
        set => SetProperty(_entity.PostalCode, value, _entity, (u, n) => u.PostalCode = n);
    }

    public Guid? CountryId
    {
        get => _entity.CountryId;
        private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n);
    }

    public Country? Country
    {
        get => _entity.Country;
        set
        {
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            // Runs after the Country assignment, so a null country also clears CountryId to null.
            CountryId = value?.Id;
        }
    }
}
