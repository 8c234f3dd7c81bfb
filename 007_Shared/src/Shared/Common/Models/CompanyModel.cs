/*
 * Exposes a Company entity as an editable model: getters read the wrapped entity and setters pass
 * through SetProperty. The Country setter is the only path that changes CountryId. New is the
 * static factory that IFactory requires, so generic code can wrap an entity.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public sealed class CompanyModel : BaseEntityModel<Company, CompanyModel>, IFactory<Company, CompanyModel>
{
    /// <summary>
    /// Builds the model over a new, empty Company.
    /// </summary>
    public CompanyModel() : this(new Company())
    {
    }

    public CompanyModel(Company company) : base(company) { }

    #region Factory
    public static CompanyModel New(Company e) => new(e);
    #endregion

    #region  Entity Properties
    public Guid? Id => _entity.Id;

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

    public string Address
    {
        get => _entity.Address!;
        set => SetProperty(_entity.Address, value, _entity, (u, n) => u.Address = n);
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
        // Private, so it is set only from Country below and the id cannot drift from the object.
        private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n);
    }

    public string Phone
    {
        get => _entity.Phone!;
        set => SetProperty(_entity.Phone, value, _entity, (u, n) => u.Phone = n);
    }

    public string GS1Prefix
    {
        get => _entity.GS1Prefix!;
        set => SetProperty(_entity.GS1Prefix, value, _entity, (u, n) => u.GS1Prefix = n);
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
            // When the change is taken, CountryId follows the new country's Id, or becomes null
            // when the country is cleared.
            if (SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n))
                CountryId = value?.Id;
        }
    }

    #endregion
}
