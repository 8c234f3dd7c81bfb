/*
 * Address service that passes its database context, repository and event store up to the generic
 * base entity service, which supplies the lookups, paging, saving, deletion and change events.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Data.DbContexts;
using Shared.DB;

namespace Shared.DB.Services;

public class DBAddressService : DBBaseEntityService<Address>, IAddressService
{
    private readonly IAddressRepository _addressRepository;

    public DBAddressService(AppDbContext dbContext, IAddressRepository addressRepository, IEntityEventStore entityEventStore)
        : base(dbContext, addressRepository, entityEventStore)
    {
        _addressRepository = addressRepository;
    }
}
