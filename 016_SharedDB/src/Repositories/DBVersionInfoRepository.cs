/*
 * Internal repository for VersionInfo. Its constructor assigns an empty search field array and
 * sets no default order of its own.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;


internal class DBVersionInfoRepository : DBBaseEntityRepository<VersionInfo>, IVersionInfoRepository
{
    protected override sealed Expression<Func<VersionInfo, object>>[] SearchFields { get; init; }

    public DBVersionInfoRepository(AppDbContext dbContext) : base(dbContext)
    {
        // نحدد الحقول المطلوب البحث فيها
        SearchFields = [];

    }
}
