/*
 * Production run repository adding lookups of unfinished runs, either all of them or the single
 * one for a given egg grader id.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductionRunRepository : IBaseEntityRepository<ProductionRun>
{
    Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null);
}
