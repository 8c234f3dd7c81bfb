/*
 * Reads the single company record and saves changes to it.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ICompanyService
{
    Task<Company> GetAsync();
    Task<Guid> UpdateAsync(Company company);
}
