/*
 * Lists egg grader products, either all of them or those for one egg grader id, and saves one at a
 * time, returning a Guid.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IEggGraderProductService
{
    Task<List<EggGraderProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderProduct>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<Guid> SaveAsync(EggGraderProduct eggGraderProduct);
}
