/*
 * Wraps a Carrier entity as an editable model: each property reads straight from the wrapped
 * entity and writes through the base class SetProperty helper. That helper gets the current value,
 * the new value, the entity and a lambda that stores the value. The two country objects drive
 * their id properties, which have private setters. A change of type code also signals CarrierType.
 * New lets generic code build a model from an entity.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

public sealed class CarrierModel : BaseEntityModel<Carrier, CarrierModel>, IFactory<Carrier, CarrierModel>
{
    /// <summary>
    /// Starts from a fresh, blank Carrier so a new record can be edited through the model.
    /// </summary>
    public CarrierModel() : this(new Carrier()) { }
    public CarrierModel(Carrier carrier) : base(carrier) { }

    #region Factory
    public static CarrierModel New(Carrier e) => new(e);
    #endregion

    #region Entity Properties

    public Guid? Id => _entity.Id;

    public string Code
    {
        // The `!` only silences the nullable warning; a null Code on the entity still comes back
        // as null.
        get => _entity.Code!;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public Guid? CountryId
    {
        get => _entity.CountryId;
        // Private, so the id changes only through the Country setter below, which keeps id and
        // object in step.
        private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n);
    }
    public string VatNumber
    {
        get => _entity.VatNumber!;
        set => SetProperty(_entity.VatNumber, value, _entity, (u, n) => u.VatNumber = n);
    }

    public string Name
    {
        get => _entity.Name!;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public CarrierTypeCode CarrierTypeCode
    {
        get => _entity.CarrierTypeCode;
        set
        {
            // CarrierType has no setter here and is read from the entity, so a real change of code
            // also raises a notice for CarrierType. An unchanged code raises nothing extra.
            if (SetProperty(_entity.CarrierTypeCode, value, _entity, (u, n) => u.CarrierTypeCode = n))
                OnPropertyChanged(nameof(CarrierType));
        }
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

    public Guid? AddressCountryId
    {
        get => _entity.AddressCountryId;
        private set => SetProperty(_entity.AddressCountryId, value, _entity, (u, n) => u.AddressCountryId = n);
    }

    public string Phone
    {
        get => _entity.Phone!;
        set => SetProperty(_entity.Phone, value, _entity, (u, n) => u.Phone = n);
    }

    public string Email
    {
        get => _entity.Email!;
        set => SetProperty(_entity.Email, value, _entity, (u, n) => u.Email = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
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
            // The id is copied only when SetProperty reports a change. Clearing the country clears
            // the id: Country = null gives CountryId = null.
            if (SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n))
                CountryId = value?.Id;
        }
    }

    public Country AddressCountry
    {
        get => _entity.AddressCountry!;
        set
        {
            // Same pairing for the postal address country, which is held apart from the carrier's
            // own Country.
            if (SetProperty(_entity.AddressCountry, value, _entity, (u, n) => u.AddressCountry = n))
                AddressCountryId = value?.Id;
        }
    }

    public CarrierType CarrierType => _entity.CarrierType;

    #endregion
}
