/*
 * Country service built on the shared entity service base, which handles the common operations. It
 * adds one lookup that finds a country by its Iso2 code.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBCountryService : DBBaseEntityService<Country>, ICountryService
{
    private readonly ICountryRepository _countryRepository;

    public DBCountryService(AppDbContext dbContext, ICountryRepository countryRepository, IEntityEventStore entityEventStore) : base(dbContext, countryRepository, entityEventStore)
    {
        // The repository is kept here as well as passed to the base, so the Iso2 lookup can call
        // FindByAsync on it.
        _countryRepository = countryRepository;
    }

    public async Task<Country?> FindByIso2Async(string iso2, string[]? includes = null)
    {
        // Any includes are forwarded unchanged, and a null result means no country has that Iso2
        // value.
        return await _countryRepository.FindByAsync(c => c.Iso2, iso2, includes);
    }
}
