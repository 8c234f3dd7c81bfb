/*
 * Serves the single company record straight from the company repository. Reading asks for the
 * record under the fixed key Guid.Empty with its Country loaded, and updating passes the entity
 * through unchanged.
 */
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBCompanyService : ICompanyService
{
    private readonly ICompanyRepository _companyRepository;

    public DBCompanyService(ICompanyRepository companyRepository)
    {
        _companyRepository = companyRepository;
    }

    public async Task<Company?> GetAsync()
    {
        return await _companyRepository.FindByIdAsync(Guid.Empty, ["Country"]);
    }

    public async Task<Guid> UpdateAsync(Company company)
    {
        var updatedCompany = await _companyRepository.UpdateAsync(company);
        // If the repository hands back a company without an Id, reading Value throws
        // InvalidOperationException.
        return updatedCompany.Id!.Value;
    }
}
