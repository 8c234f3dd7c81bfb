/*
 * Wraps a Customer entity for binding and exposes its fields as properties whose setters write
 * straight into the wrapped entity through SetProperty. The constructor makes sure the entity has
 * an address list that holds a fiscal address, then exposes the addresses as CustomerAddressModel
 * items in CustomerAddresses. A DynamicData pipeline keeps ShippingAddresses as a live, read-only
 * filtered view of that collection. Country and CountryId stay paired, because CountryId can only
 * change through the Country setter.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using System.Collections.ObjectModel;
using DynamicData.Binding;
using DynamicData;

namespace Shared.Common.Models;

/// <summary>
/// Wrapper del modelo Cliente
/// </summary>
public sealed class CustomerModel : BaseEntityModel<Customer, CustomerModel>, IFactory<Customer, CustomerModel>
{
    
    /// <summary>
    /// Goes through the main constructor, so even a blank customer starts with a fiscal address.
    /// </summary>
    public CustomerModel() : this(new Customer())
    {
        
    }
    
    
    public ObservableCollection<CustomerAddressModel> CustomerAddresses { get; } = new();

    private ReadOnlyObservableCollection<CustomerAddressModel> _shippingAddresses;

    public CustomerModel(Customer customer) : base(customer)
    {
        // A null address list becomes empty, so the fiscal lookup and the Add below cannot fail on
        // null.
        customer.CustomerAddresses ??= [];
            
        var fiscalAddress = customer.CustomerAddresses.FirstOrDefault(ca => ca.CustomerAddressTypeCode == CustomerAddressTypeCode.Fiscal);
        
        if (fiscalAddress == null)
        {
            // Only Country and the type code are set here, with Country copied from the customer.
            fiscalAddress = new CustomerAddress
            {
                Country = customer.Country,
                CustomerAddressTypeCode = CustomerAddressTypeCode.Fiscal,
            };
            
            customer.CustomerAddresses.Add(fiscalAddress);
        }

        
        // Only Shipping entries pass the filter, and adding, removing or replacing items in
        // CustomerAddresses updates _shippingAddresses.
        CustomerAddresses.ToObservableChangeSet()
            .Filter(a => a.CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping)
            .Bind(out _shippingAddresses)
            .Subscribe();
        
        
        SyncCollection(customer.CustomerAddresses, CustomerAddresses);
    }
    
    
    public static CustomerModel New(Customer e) => new(e);

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code; 
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n); 
    }

    public string VatNumber
    {
        get => _entity.VatNumber; 
        set => SetProperty(_entity.VatNumber, value, _entity, (u, n) => u.VatNumber = n); 
    }

    public string Name
    {
        get => _entity.Name; 
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n); 
    }

    public Guid? CountryId
    {
        get => _entity.CountryId; 
        private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n); 
    }

    public string Phone
    {
        get => _entity.Phone; 
        set => SetProperty(_entity.Phone, value, _entity, (u, n) => u.Phone = n); 
    }

    public string Mobile
    {
        get => _entity.Mobile; 
        set => SetProperty(_entity.Mobile, value, _entity, (u, n) => u.Mobile = n); 
    }

    public string Email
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

    public string Gln
    {
        get => _entity.Gln; 
        set => SetProperty(_entity.Gln, value, _entity, (u, n) => u.Gln = n); 
    }

    public Country Country
    {
        get => _entity.Country;
        set
        {
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            // Setting Country to null also sets CountryId to null.
            CountryId = value?.Id;
        }
    }

    /// <summary>
    /// First throws InvalidOperationException when CustomerAddresses has no fiscal entry, and
    /// returns the earliest one if there are several.
    /// </summary>
    public CustomerAddressModel FiscalAddress => CustomerAddresses.First(ca => ca.CustomerAddressTypeCode == CustomerAddressTypeCode.Fiscal);
    
    
    public ReadOnlyObservableCollection<CustomerAddressModel> ShippingAddresses => _shippingAddresses;
}
