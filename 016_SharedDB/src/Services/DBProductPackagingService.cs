/*
 * Entity service for ProductPackaging records with no members of its own. Its constructor passes
 * the database context, the packaging repository and the entity event store to
 * DBBaseEntityService, and every other operation is inherited from that base.
 */
namespace Shared.DB.Services;


using Interfaces;

//LOCAL
using Common.Entities;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Data.DbContexts;
using Events.Interfaces;
using Util;
using System.Security.Cryptography.X509Certificates;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;


public class DBProductPackagingService : DBBaseEntityService<ProductPackaging>, IProductPackagingService
{
    public DBProductPackagingService(AppDbContext dbContext, IProductPackagingRepository productPackagingRepository, IEntityEventStore entityEventStore) : base(dbContext, productPackagingRepository, entityEventStore)
    {
    }
}
