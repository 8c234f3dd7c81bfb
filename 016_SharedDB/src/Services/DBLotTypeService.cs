/*
 * Serves LotType entities through the generic base entity service, handing it the database
 * context, lot type repository and event store.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBLotTypeService : DBBaseEntityService<LotType>, ILotTypeService
{
    private readonly ILotTypeRepository _lotTypeRepository;

    public DBLotTypeService(
        AppDbContext dbContext,
        ILotTypeRepository lotTypeRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, lotTypeRepository, entityEventStore)
    {
        // Keeps that same repository under its lot-type interface.
        _lotTypeRepository = lotTypeRepository;
    }
}
