/*
 * Queries terminals. The constructor makes Code and Name the search fields and Name ascending the
 * default order. ApplyFilters narrows an IQueryable by each set criterion of a TerminalFilter.
 * GetByTerminalTypeCodeAsync reads untracked terminals whose type has a given code, then loads any
 * requested includes onto the fetched list through the base LoadIncludes.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBTerminalRepository : DBBaseEntityRepository<Terminal, TerminalFilter>,
    ITerminalRepository
{
    public DBTerminalRepository(Data.DbContexts.AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.Name,
        ];

        DefaultOrder = [new OrderCriterion<Terminal>(c => c.Name, SortDirection.Asc)];
    }

    /// <summary>
    /// Each criterion chains another Where, so criteria combine with AND. For example, Ids [1,2]
    /// with ExcludedIds [2] leaves only terminal 1.
    /// </summary>
    protected override IQueryable<Terminal> ApplyFilters(IQueryable<Terminal> query, TerminalFilter filter)
    {
        // A null filter becomes a new TerminalFilter, so the checks below can read its properties
        // without null tests.
        filter ??= new TerminalFilter();

        // The test is false for a null or empty list, so an empty Ids list means no id restriction
        // rather than no results.
        if (filter.Ids?.Count > 0)
            query = query.Where(p => p.Id != null && filter.Ids.Contains(p.Id.Value));

        if (filter.TerminalTypeId != null)
            query = query.Where(p => p.TerminalTypeId == filter.TerminalTypeId);

        if (filter.ExcludedIds?.Count > 0)
            query = query.Where(p => p.Id != null && !filter.ExcludedIds.Contains(p.Id.Value));

        // Terminals with no TerminalTypeId are dropped as well, because the null check is part of
        // the predicate.
        if (filter.ExcludedTerminalTypeIds?.Count > 0)
            query = query.Where(p => p.TerminalTypeId != null && !filter.ExcludedTerminalTypeIds.Contains(p.TerminalTypeId.Value));

        if (filter.IsActive != null)
            query = query.Where(p => p.IsActive == filter.IsActive);

        // True keeps terminals whose template has any screen with a code in
        // TerminalScreen.ProductionMainCodes, false keeps the rest, and null applies neither
        // branch.
        if (filter.IsMainProductionTerminal != null && filter.IsMainProductionTerminal == true)
            query = query.Where(p => p.TerminalTemplate.TerminalTemplateScreens.Any(tts =>
            tts.TerminalScreen != null
            && TerminalScreen.ProductionMainCodes.Contains(tts.TerminalScreen.Code)));

        else if (filter.IsMainProductionTerminal != null && filter.IsMainProductionTerminal == false)
            query = query.Where(p => !p.TerminalTemplate.TerminalTemplateScreens.Any(tts =>
            tts.TerminalScreen != null
            && TerminalScreen.ProductionMainCodes.Contains(tts.TerminalScreen.Code)));

        return query;
    }

    /// <summary>
    /// The type-code match runs in the query, and AsNoTracking leaves results untracked. Includes
    /// load after materialisation and are skipped when null. No match yields an empty list.
    /// </summary>
    public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
    {
        var result = await _dbSet.AsNoTracking().Where(entity => entity.TerminalType != null && entity.TerminalType.Code == terminalTypeCode).ToListAsync();

        if (includes != null)
            await LoadIncludes(result, includes);

        return result;
    }
}
