using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Full listing of pack spec materials; everything comes from the base service.
/// </summary>
public class DBPackSpecMaterialService : DBBaseEntityService<PackSpecMaterial>, IPackSpecMaterialService
{
    public DBPackSpecMaterialService(AppDbContext dbContext, IPackSpecMaterialRepository packSpecMaterialRepository, IEntityEventStore entityEventStore)
        : base(dbContext, packSpecMaterialRepository, entityEventStore)
    {
    }
}
