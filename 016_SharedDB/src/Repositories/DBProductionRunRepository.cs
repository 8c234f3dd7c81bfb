/*
 * Reads production runs whose status code is not "finished", either the first one for a given egg
 * grader or all of them. Both queries run without change tracking, and related data is then loaded
 * one entity at a time through the base LoadIncludes.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunRepository : DBBaseEntityRepository<ProductionRun>, IProductionRunRepository
    {
        string[] _unfinishedStatuses = new string[]{"draft", "open", "in_progress", "ready", "stopped"};

        public DBProductionRunRepository(AppDbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// No order is applied, so if one grader has several unfinished runs, any one of them may
        /// come back. Runs with no status are left out.
        /// </summary>
        public async Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        {
            var result = await _dbSet
                .AsNoTracking()
                .Where(entity => entity.EggGraderId == eggGraderId)
                .Where(entity => entity.ProductionRunStatus != null && entity.ProductionRunStatus.Code != "finished")
                .FirstOrDefaultAsync();

            if(result == null)
                return null;

            // Related data is loaded only when includes are given; with null, the bare run is
            // returned.
            if(includes != null)
                await LoadIncludes(result, includes);

            return result;
        }
        
        public async Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null)
        {
            var result = await _dbSet
                .AsNoTracking()
                .Where(entity => entity.ProductionRunStatus != null && entity.ProductionRunStatus.Code != "finished")
                .ToListAsync();

            // Unlike the single lookup, LoadIncludes is called for every run here, even when
            // includes is null.
            foreach (var entity in result)
                await LoadIncludes(entity, includes);
            
            return result;
        }
    }
}
