using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Read-only lookup of packaging material types; everything comes from the base service.
/// </summary>
public class DBPackagingMaterialTypeService : DBBaseEntityService<PackagingMaterialType>, IPackagingMaterialTypeService
{
    public DBPackagingMaterialTypeService(AppDbContext dbContext, IPackagingMaterialTypeRepository packagingMaterialTypeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, packagingMaterialTypeRepository, entityEventStore)
    {
    }
}
