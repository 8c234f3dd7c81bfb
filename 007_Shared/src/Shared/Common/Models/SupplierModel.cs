/*
 * Wraps a Supplier entity as a bindable model whose property setters write straight into the
 * entity and raise change notifications through SetProperty, which only acts when the value
 * differs. Egg producer sites are wrapped as EggProducerSiteModel items and also exposed as a
 * second list kept sorted by Code. Supplier product types are copied into an observable list at
 * construction. After that, adds and removes on that list are mirrored back into the entity's own
 * list.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class SupplierModel : BaseEntityModel<Supplier, SupplierModel>, IFactory<Supplier, SupplierModel>
{
    /// <summary>
    /// Builds a model over a fresh, empty Supplier entity.
    /// </summary>
    public SupplierModel() : this(new Supplier()) { }
    public ObservableCollection<EggProducerSiteModel> EggProducerSites { get; } = [];
    public ReadOnlyObservableCollection<EggProducerSiteModel> SortedEggProducerSites { get; }
    public ObservableCollection<SupplierProductType> SupplierProductTypes { get; } = [];
    public SupplierModel(Supplier supplier)
        : base(supplier)
    {
        // The ??= stores an empty list on the entity when it has none, so SyncCollection always
        // receives a non-null source; each entity is wrapped in its own EggProducerSiteModel.
        SyncCollection(supplier.EggProducerSites ??= [], EggProducerSites, e => new EggProducerSiteModel(e));

        // The sorted view updates when sites are added or removed and, through AutoRefresh, when a
        // site's Code changes later; the subscription is stored in _disposables rather than
        // dropped.
        _disposables.Add(EggProducerSites.ToObservableChangeSet()
            .AutoRefresh(x => x.Code)
            .Sort(SortExpressionComparer<EggProducerSiteModel>.Ascending(x => x.Code))
            .Bind(out var sortedUsers)
            .Subscribe());
        SortedEggProducerSites = sortedUsers;

        SupplierProductTypes.Clear();
        foreach (var spt in _entity.SupplierProductTypes ?? [])
        {
            SupplierProductTypes.Add(spt);
        }
        // The handler is attached only after the initial copy, so filling the list here does not
        // add each type to the entity a second time.
        SupplierProductTypes.CollectionChanged += SupplierProductTypes_CollectionChanged;
    }
    public static SupplierModel New(Supplier e) => new(e);
    /// <summary>
    /// Mirrors list changes onto the entity: added items are appended and removed items are
    /// removed, so a replace both adds the new item and drops the old one.
    /// </summary>
    private void SupplierProductTypes_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // The entity list is created on first change if it was null, so later adds have somewhere
        // to go.
        if (_entity.SupplierProductTypes == null)
        {
            _entity.SupplierProductTypes = [];
        }
        if (e.NewItems != null)
        {
            foreach (SupplierProductType? op in e.NewItems)
            {
                _entity.SupplierProductTypes.Add(op);
            }
        }
        if (e.OldItems != null)
        {
            foreach (SupplierProductType? op in e.OldItems)
            {
                _entity.SupplierProductTypes.Remove(op);
            }
        }
    }
    public Guid? Id => _entity.Id;

    public string? Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }
    public string VatNumber
    {
        get => _entity.VatNumber;
        set => SetProperty(_entity.VatNumber, value, _entity, (u, n) => u.VatNumber = n);
    }
    public string? Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
    public string? Address
    {
        get => _entity.Address;
        set => SetProperty(_entity.Address, value, _entity, (u, n) => u.Address = n);
    }
    public string Address2
    {
        get => _entity.Address2;
        set => SetProperty(_entity.Address2, value, _entity, (u, n) => u.Address2 = n);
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
    public Guid? CountryId => _entity.CountryId;
    public string? Phone
    {
        get => _entity.Phone;
        set => SetProperty(_entity.Phone, value, _entity, (u, n) => u.Phone = n);
    }
    public string? Mobile
    {
        get => _entity.Mobile;
        set => SetProperty(_entity.Mobile, value, _entity, (u, n) => u.Mobile = n);
    }
    public string? Email
    {
        get => _entity.Email;
        set => SetProperty(_entity.Email, value, _entity, (u, n) => u.Email = n);
    }
    public string CAE
    {
        get => _entity.CAE;
        set => SetProperty(_entity.CAE, value, _entity, (u, n) => u.CAE = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
    public Country? Country
    {
        get => _entity.Country;
        set
        {
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            // CountryId follows the chosen country, and setting null clears both values.
            SetProperty(_entity.CountryId, value?.Id, _entity, (u, n) => u.CountryId = n);
        }
    }
}
