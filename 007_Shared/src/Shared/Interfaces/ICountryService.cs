/*
 * Lists countries and finds one by its two-letter ISO code.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ICountryService
{
    Task<List<Country>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<Country?> FindByIso2Async(string iso2, string[]? includes = null);
}
