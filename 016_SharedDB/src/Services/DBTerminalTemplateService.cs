/*
 * Saves terminal templates together with their screens in one database transaction and raises a
 * created or updated entity event after the commit. _saveAsync detaches the screen list and
 * inserts or updates the template by whether it has an Id. SyncTerminalTemplateScreens then
 * deletes stored screens missing from the incoming list and adds or updates the rest through
 * SaveTerminalTemplateScreenAsync. A failure anywhere rolls back both the template and its
 * screens.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Abstracts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Common.Filters;
using Shared.Data.DbContexts;

namespace Shared.DB.Services;

public class DBTerminalTemplateService :DBBaseEntityService<TerminalTemplate>, ITerminalTemplateService
{
    private readonly ITerminalTemplateRepository       _terminalTemplateRepository;
    private readonly ITerminalTemplateScreenRepository _terminalTemplateScreenRepository;

    public DBTerminalTemplateService(
        AppDbContext              dbContext,
        ITerminalTemplateRepository       terminalTemplateRepository, 
        ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
        IEntityEventStore         entityEventStore)
        : base(dbContext,terminalTemplateRepository,entityEventStore)
    {
        _terminalTemplateRepository       = terminalTemplateRepository;
        _terminalTemplateScreenRepository = terminalTemplateScreenRepository;
    }

    /// <summary>
    /// AddAsync and UpdateAsync share _saveAsync. The template's Id, not the method called, picks
    /// insert or update; only the event type differs.
    /// </summary>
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
        using (var transaction = await _dbContext.Database.BeginTransactionAsync())
        {
            try
            {
                // The caller's template loses its screen list here. A null list counts as empty,
                // so all stored screens of this template get deleted.
                var terminalTemplateScreens = terminalTemplate.TerminalTemplateScreens??new List<TerminalTemplateScreen>();
                terminalTemplate.TerminalTemplateScreens    = null;

                if (!terminalTemplate.Id.HasValue)
                {
                    terminalTemplate = await _terminalTemplateRepository.AddAsync(terminalTemplate);
                }
                else
                {
                    terminalTemplate = await _terminalTemplateRepository.UpdateAsync(terminalTemplate);  
                }

                await SyncTerminalTemplateScreens(terminalTemplate, terminalTemplateScreens);

                await transaction.CommitAsync();
                // The Id comes from the entity the repository returned, so a new template must
                // come back with one.
                return terminalTemplate.Id!.Value;
            }
            catch
            {
                await transaction.RollbackAsync();
                throw;
            }
        }
    }

    private async Task SyncTerminalTemplateScreens(
        TerminalTemplate terminalTemplate, 
        List<TerminalTemplateScreen> terminalTemplateScreens)
    {
        // Stored screens are found by loading every screen and filtering on TerminalTemplateId in
        // memory.
        var terminalTemplateScreenRules = (await _terminalTemplateScreenRepository.GetAllAsync())
                                            .Where(tts => tts.TerminalTemplateId 
                                                == terminalTemplate.Id).ToList();

        var terminalTemplateScreensToAdd = terminalTemplateScreens.Where(ps => !ps.Id.HasValue).ToList();
        var terminalTemplateScreensToUpdate = terminalTemplateScreens.Where(ps => ps.Id.HasValue).ToList();
        // Stored screens whose Id is absent from the incoming Id-bearing screens are deleted.
        // Example: stored S1 and S2 with incoming S1 plus a new screen without an Id deletes S2,
        // adds the new one and updates S1.
        var terminalTemplateScreenToDelete = terminalTemplateScreenRules
            .ExceptBy(terminalTemplateScreensToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();

        foreach (var terminalTemplateScreen in terminalTemplateScreenToDelete)
        {
            await _terminalTemplateScreenRepository.DeleteAsync(terminalTemplateScreen);
        }

        foreach (var terminalTemplateScreen in terminalTemplateScreensToAdd)
        {
            // TerminalTemplateId is overwritten on every added and updated screen with this
            // template's Id.
            terminalTemplateScreen.TerminalTemplateId = terminalTemplate.Id;
            await SaveTerminalTemplateScreenAsync(terminalTemplateScreen);
        }

        foreach (var terminalTemplateScreen in terminalTemplateScreensToUpdate)
        {
            terminalTemplateScreen.TerminalTemplateId = terminalTemplate.Id;
            await SaveTerminalTemplateScreenAsync(terminalTemplateScreen);
        }
    }

    private async Task<TerminalTemplateScreen> SaveTerminalTemplateScreenAsync(TerminalTemplateScreen terminalTemplateScreen)
    {
        if (terminalTemplateScreen.TerminalScreen != null)
        {
            // An explicit TerminalScreenId wins; the TerminalScreen object's Id is used only when
            // no key was set.
            if (!terminalTemplateScreen.TerminalScreenId.HasValue)
            {
                terminalTemplateScreen.TerminalScreenId = terminalTemplateScreen.TerminalScreen.Id;
            }
        }
        // Cleared whether or not its Id was used, so the repository receives only the foreign key.
        terminalTemplateScreen.TerminalScreen   = null;
        
        if (!terminalTemplateScreen.Id.HasValue)
        {
            terminalTemplateScreen =  await _terminalTemplateScreenRepository.AddAsync(terminalTemplateScreen);
        }
        else
        {
            terminalTemplateScreen =  await _terminalTemplateScreenRepository.UpdateAsync(terminalTemplateScreen);
        }
        return terminalTemplateScreen;
    }
    
}
