/*
 * Exposes UOMCategory entities through the shared base entity service, handing the context,
 * repository and event store to the base class without adding behaviour.
 */
using Shared.Abstracts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Common.Filters;
using Shared.Data.DbContexts;

namespace Shared.DB.Services;

public class DBUOMCategoryService : DBBaseEntityService<UOMCategory>, IUOMCategoryService
{
    public DBUOMCategoryService(
        AppDbContext                     dbContext,
        IUOMCategoryRepository uomCategoryRepository,
        IEntityEventStore                entityEventStore)
        : base(dbContext,uomCategoryRepository,entityEventStore)
    {
    }
}
