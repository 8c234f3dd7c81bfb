/*
 * Declares a single query returning egg origins, optionally narrowed by an EggOriginFilter.
 */
using Shared.Common.Filters;
using Shared.Common.Models;

namespace Shared.Interfaces;

public interface IEggOriginService
{
    Task<List<EggOrigin>> GetAllAsync(EggOriginFilter? filter = null); 
}
