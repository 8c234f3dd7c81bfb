/*
 * Carrier service on the generic base service that adds lookups by code and VAT number, plus
 * listing and paging with a CarrierFilter. Its add and update overrides both go through one
 * private save routine. That routine replaces the Country and AddressCountry navigations with
 * their ids and writes inside its own transaction. The matching created or updated event is raised
 * only after that routine returns.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Events;
using Shared.Data.DbContexts;
using Shared.DB;

namespace Shared.DB.Services;

public class DBCarrierService : DBBaseEntityService<Carrier>, ICarrierService
{
    private readonly ICarrierRepository _carrierRepository;

    public DBCarrierService(AppDbContext dbContext, ICarrierRepository carrierRepository, IEntityEventStore entityEventStore)
        : base(dbContext, carrierRepository, entityEventStore)
    {
        _carrierRepository = carrierRepository;
    }

    /// <summary>
    /// Looks up one carrier whose Code equals the given value, with any includes passed to the
    /// repository.
    /// </summary>
    public async Task<Carrier?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _carrierRepository.FindByAsync(c => c.Code, code, includes);
    }

    public async Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
    {
        return await _carrierRepository.FindByAsync(c => c.VatNumber, vatNumber, includes);
    }

    public new async Task<List<Carrier>> GetAllAsync(
        string? search = null,
        CarrierFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _carrierRepository.GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// Same clamping as the base paging: 25 carriers with pageSize 10 give 3 pages, -1 selects page
    /// 3, and an empty result still reports 1 page.
    /// </summary>
    public new async Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, string[]? includes = null)
    {
        int totalItemCount;
        totalItemCount = await _carrierRepository.GetCountAsync(search, filter);
        int totalPages = (int)Math.Ceiling(totalItemCount / (decimal)pageSize);
        if (totalPages <= 0) totalPages = 1;

        if (pageNumber == -1) pageNumber = totalPages;
        pageNumber = Math.Min(pageNumber, totalPages);
        if (pageNumber < 1) pageNumber = 1;

        List<Carrier> items = new List<Carrier>();

        try
        {
            items = await _carrierRepository.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            throw;
        }

        PaginatedResult<Carrier> paginatedResult = new()
        {
            Items = items,
            TotalPages = totalPages,
            CurrentPage = pageNumber,
            PageSize = pageSize,
            TotalItems = totalItemCount
        };

        return paginatedResult;
    }

    /// <summary>
    /// The event uses the id that _saveAsync returns, and _saveAsync decides between insert and
    /// update from carrier.Id, not from which override was called.
    /// </summary>
    public override async Task<Guid> AddAsync(Carrier carrier)
    {
        Guid result = await _saveAsync(carrier);
        await _entityEventStore.Raise(new EntityCreatedEvent<Carrier, Guid>(result));
        return result;
    }

    public override async Task<Guid> UpdateAsync(Carrier carrier)
    {
        Guid result = await _saveAsync(carrier);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Carrier, Guid>(result));
        return result;
    }

    /// <summary>
    /// Changes the carrier passed in: its Country and AddressCountry are set to null, and the
    /// entity the repository returns replaces the local reference.
    /// </summary>
    private async Task<Guid> _saveAsync(Carrier carrier)
    {
        if (carrier == null) throw new ArgumentNullException(nameof(carrier));
        // Example: a Country whose Id is X sets CountryId to X and clears Country. If Country is
        // null, CountryId keeps its existing value.
        if (carrier.Country != null)
        {
            carrier.CountryId = carrier.Country.Id;
            carrier.Country = null;
        }
        if (carrier.AddressCountry != null)
        {
            carrier.AddressCountryId = carrier.AddressCountry.Id;
            carrier.AddressCountry = null;
        }

        // Starts its own transaction for the single write. On failure it rolls back and rethrows,
        // so the caller raises no event.
        using (var transaction = await _dbContext.Database.BeginTransactionAsync())
        {
            try
            {
                if (!carrier.Id.HasValue)
                {
                    carrier = await _carrierRepository.AddAsync(carrier);
                }
                else
                {
                    carrier = await _carrierRepository.UpdateAsync(carrier);
                }

                await transaction.CommitAsync();

                return carrier.Id!.Value;
            }
            catch
            {
                await transaction.RollbackAsync();
                throw;
            }
        }
    }
}
