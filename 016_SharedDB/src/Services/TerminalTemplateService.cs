/*
 * Saves terminal templates together with their child screen links inside one transaction. Add and
 * update share _saveAsync and then raise a created or updated event. The screens are detached from
 * the template, the template is saved on its own, and then the stored screen rows are reconciled
 * with the incoming list by deleting, adding and updating.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class TerminalTemplateService :
    DBBaseEntityService<TerminalTemplate>,
    ITerminalTemplateService
{
    private readonly ITerminalTemplateRepository _terminalTemplateRepository;
    private readonly ITerminalTemplateScreenRepository _terminalTemplateScreenRepository;
    public TerminalTemplateService(
        AppDbContext dbContext,
        ITerminalTemplateRepository terminalTemplateRepository,
        ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, terminalTemplateRepository, entityEventStore)
    {
        _terminalTemplateRepository = terminalTemplateRepository;
        _terminalTemplateScreenRepository = terminalTemplateScreenRepository;
    }

    public override async Task<Guid> AddAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _saveAsync(terminalTemplate);
        await _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate, Guid>(result));
        return result;
    }
    public override async Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _saveAsync(terminalTemplate);
        await _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate, Guid>(result));
        return result;
    }
    private async Task<Guid> _saveAsync(TerminalTemplate terminalTemplate)
    {
        // Always opens a new transaction and never joins an existing one, so calling this while a
        // transaction is already active on the context would depend on what the provider allows.
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            // Screens are detached before the template is saved, so the template row is written
            // first and its Id is known before any screen gets its foreign key. A null list counts
            // as empty, which deletes every stored screen.
            var terminalTemplateScreens = terminalTemplate.TerminalTemplateScreens ?? [];
            terminalTemplate.TerminalTemplateScreens = null;
            if (!terminalTemplate.Id.HasValue)
            {
                terminalTemplate = await _terminalTemplateRepository.AddAsync(terminalTemplate);
            }
            else
            {
                terminalTemplate = await _terminalTemplateRepository.UpdateAsync(terminalTemplate);
            }
            // Runs inside the same transaction, so a failure while syncing screens rolls back the
            // template save as well.
            await SyncTerminalTemplateScreens(terminalTemplate, terminalTemplateScreens);
            await transaction.CommitAsync();
            return terminalTemplate.Id!.Value;
        }
        catch
        {
            await transaction.RollbackAsync();
            throw;
        }
    }

    private async Task SyncTerminalTemplateScreens(
        TerminalTemplate terminalTemplate,
        List<TerminalTemplateScreen> terminalTemplateScreens
    )
    {
        // Loads every screen row and then filters in memory by template id.
        var existingTerminalTemplateScreens = (
            await _terminalTemplateScreenRepository
            .GetAllAsync()
        )
        .Where(tts => tts.TerminalTemplateId == terminalTemplate.Id)
        .ToList();
        var terminalTemplateScreensToAdd = terminalTemplateScreens.Where(ps => !ps.Id.HasValue).ToList();
        var terminalTemplateScreensToUpdate = terminalTemplateScreens.Where(ps => ps.Id.HasValue).ToList();
        // Existing rows whose Id is not among the incoming screens that have ids get deleted. For
        // example, with stored A, B and C and an incoming list of A plus a new N, B and C are
        // deleted, N is added and A is updated.
        var terminalTemplateScreensToDelete = existingTerminalTemplateScreens
            .ExceptBy(terminalTemplateScreensToUpdate.Select(ps => ps.Id), cps => cps.Id)
            .ToList();

        foreach (var terminalTemplateScreen in terminalTemplateScreensToDelete)
        {
            await _terminalTemplateScreenRepository.DeleteAsync(terminalTemplateScreen);
        }

        foreach (var terminalTemplateScreen in terminalTemplateScreensToAdd)
        {
            // The template's Id is set only here, after the template save, so new screens point at
            // the right parent.
            terminalTemplateScreen.TerminalTemplateId = terminalTemplate.Id;
            await SaveTerminalTemplateScreenAsync(terminalTemplateScreen);
        }

        foreach (var terminalTemplateScreen in terminalTemplateScreensToUpdate)
        {
            terminalTemplateScreen.TerminalTemplateId = terminalTemplate.Id;
            await SaveTerminalTemplateScreenAsync(terminalTemplateScreen);
        }
    }
    private async Task<TerminalTemplateScreen> SaveTerminalTemplateScreenAsync(
        TerminalTemplateScreen terminalTemplateScreen
    )
    {
        // Takes the screen's id from the navigation object only when TerminalScreenId is unset, so
        // an explicit key wins.
        if (terminalTemplateScreen.TerminalScreen is not null)
        {
            if (terminalTemplateScreen.TerminalScreenId is null)
            {
                terminalTemplateScreen.TerminalScreenId = terminalTemplateScreen.TerminalScreen.Id;
            }
        }
        // The navigation is always cleared before saving, so only the foreign key is written.
        terminalTemplateScreen.TerminalScreen = null;
        if (!terminalTemplateScreen.Id.HasValue)
        {
            terminalTemplateScreen = await _terminalTemplateScreenRepository.AddAsync(terminalTemplateScreen);
        }
        else
        {
            terminalTemplateScreen = await _terminalTemplateScreenRepository.UpdateAsync(terminalTemplateScreen);
        }
        return terminalTemplateScreen;
    }
}
