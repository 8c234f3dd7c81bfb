/*
 * Saves customers and their addresses as one unit inside a database transaction. Each save first
 * collapses the Country object to its CountryId. It then detaches the address list and inserts or
 * updates the customer. Finally it syncs the addresses against the ones stored for that customer.
 * Created or updated events are raised only after the transaction has committed, so a failed save
 * raises none. Lookups by Code and VatNumber go straight to the customer repository.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBCustomerService : DBBaseEntityService<Customer, CustomerFilter>, ICustomerService
{
    private readonly IAddressRepository _addressRepository;
    private readonly ICustomerRepository _customerRepository;
    private readonly ICustomerShippingAddressRepository _customerShippingAddressRepository;

    public DBCustomerService(
        AppDbContext dbContext,
        IAddressRepository addressRepository,
        ICustomerRepository customerRepository,
        ICustomerShippingAddressRepository customerShippingAddressRepository,
        IEntityEventStore entityEventStore) : base(dbContext, customerRepository, entityEventStore)
    {
        _addressRepository = addressRepository;
        _customerRepository = customerRepository;
        _customerShippingAddressRepository = customerShippingAddressRepository;
    }

    public async Task<Customer?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _customerRepository.FindByAsync(c => c.Code, code, includes);
    }

    public async Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
    {
        return await _customerRepository.FindByAsync(c => c.VatNumber, vatNumber, includes);
    }

    /// <summary>
    /// Insert or update is chosen by whether customer.Id is set, not by which public method was
    /// called.
    /// </summary>
    public override async Task<Guid> AddAsync(Customer customer)
    {
        var customerId = await _saveAsync(customer);
        await _entityEventStore.Raise(new EntityCreatedEvent<Customer, Guid>(customerId));
        return customerId;
    }

    public override async Task<Guid> UpdateAsync(Customer customer)
    {
        var customerId = await _saveAsync(customer);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Customer, Guid>(customerId));
        return customerId;
    }
    
    /// <summary>
    /// Shared save path for AddAsync and UpdateAsync; it returns the persisted customer's Id and
    /// rethrows any failure after rolling back.
    /// </summary>
    private async Task<Guid> _saveAsync(Customer customer)
    {
        if (customer == null)
        {
            throw new ArgumentNullException(nameof(customer));
        }

        // Only the foreign key is kept, so the Country object itself is not handed to the
        // repository with the customer.
        if (customer.Country is not null)
        {
            customer.CountryId = customer.Country.Id;
            customer.Country = null;
        }

        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            // Addresses are taken off the customer before it is saved and written separately. A
            // null list counts as empty, so every stored address of the customer is then deleted.
            var customerShippingAddresses =  customer.CustomerAddresses ?? new List<CustomerAddress>();
            customer.CustomerAddresses = null;
            
            if (!customer.Id.HasValue)
            {
                customer = await _customerRepository.AddAsync(customer);    
            }
            else
            {
                customer = await _customerRepository.UpdateAsync(customer);
            }
            
            // This runs after the customer save because new addresses need customer.Id, and it
            // runs inside the same transaction.
            await this.SyncCustomerShippingAddresses(customer, customerShippingAddresses);

            await transaction.CommitAsync();
            return customer.Id!.Value;
        }
        catch
        {
            await transaction.RollbackAsync();
            throw;
        }
    }

    /// <summary>
    /// Makes the stored addresses match the incoming list. For example, with A and B stored and an
    /// incoming list of B (with Id) plus a new C, A is deleted, C is added and B is updated. The
    /// steps run in that order: deletes, adds, updates.
    /// </summary>
    private async Task SyncCustomerShippingAddresses(Customer customer, List<CustomerAddress> recordsToSync)
    {
        var dbShippingAddresses = await _customerShippingAddressRepository.GetByAsync(
            csa => csa.CustomerId, customer.Id!.Value);
        var recordsToAdd = recordsToSync.Where(ps => !ps.Id.HasValue).ToList();
        var recordsToUpdate = recordsToSync.Where(ps => ps.Id.HasValue).ToList();
        var updateIds = recordsToUpdate.Where(id => id != null).Select(ps => ps.Id!.Value).ToList();
        // A stored address whose Id is not among the incoming Ids is deleted.
        var recordsToDelete = dbShippingAddresses.Where(cps => cps.Id != null && !updateIds.Contains(cps.Id.Value))
            .ToList();
        
        foreach (var record in recordsToDelete)
        {
            await _customerShippingAddressRepository.DeleteAsync(record);
        }
        
        foreach (var record in recordsToAdd)
        {
            record.CustomerId = customer.Id;

            await this.SaveCustomerAddressAsync(record);
        }
        
        foreach (var record in recordsToUpdate)
        {
            record.CustomerId = customer.Id;

            await this.SaveCustomerAddressAsync(record);
        }
    }
    
    /// <summary>
    /// CustomerId must already be set, which the sync loop does first; otherwise this throws
    /// ArgumentNullException.
    /// </summary>
    private async Task<CustomerAddress> SaveCustomerAddressAsync(CustomerAddress customerAddress)
    {
        // The Customer navigation is cleared so only CustomerId links the address.
        customerAddress.Customer = null;
        if (!customerAddress.CustomerId.HasValue)
        {
            throw new ArgumentNullException(nameof(customerAddress.CustomerId));
        }

        if (customerAddress.Country is not null)
        {
            customerAddress.CountryId = customerAddress.Country.Id;
            customerAddress.Country = null;
        }

        if (!customerAddress.Id.HasValue)
        {
            customerAddress = await _customerShippingAddressRepository.AddAsync(customerAddress);
        }
        else
        {
            customerAddress = await _customerShippingAddressRepository.UpdateAsync(customerAddress);
        }

        return customerAddress;
    }
}
