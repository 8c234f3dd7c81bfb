/*
 * Lists unit-of-measure categories, either all of them or those updated since a given DateTime.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IUOMCategoryService
{
    Task<List<UOMCategory>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<UOMCategory>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
