/*
 * Exposes SequenceCounter through the generic base repository; the constructor only hands the
 * context to the base.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBSequenceCounterRepository : DBBaseEntityRepository<SequenceCounter>,
    ISequenceCounterRepository
{
    public DBSequenceCounterRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext) { }
}
