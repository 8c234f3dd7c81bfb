/*
 * Saves terminals together with their document template rules in one database transaction, then
 * raises a created or updated entity event. AddAsync and UpdateAsync both go through _saveAsync.
 * It turns attached related objects into foreign key values, saves the terminal, and then calls
 * SyncTerminalDocumentTemplateRules to delete, add and update the stored rules so they match the
 * incoming list. Each rule is written by SaveTerminalDocumentTemplateRuleAsync, which flattens its
 * own references the same way.
 */
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Abstracts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBTerminalService :DBBaseEntityService<Terminal, TerminalFilter>, ITerminalService
{
    private readonly ITerminalRepository      _terminalRepository;
    private readonly ITerminalDocumentTemplateRuleRepository _terminalDocumentTemplateRuleRepository;

    public DBTerminalService(AppDbContext           dbContext,
                             ITerminalRepository     terminalRepository, 
                             ITerminalDocumentTemplateRuleRepository terminalDocumentTemplateRuleRepository,
                             IEntityEventStore      entityEventStore)
        : base(dbContext,terminalRepository,entityEventStore)
    {
        _terminalRepository = terminalRepository;
        _terminalDocumentTemplateRuleRepository = terminalDocumentTemplateRuleRepository;
    }

    public async Task<Terminal> FindByCodeAsync(
        string    code,
        string[] includes = null)
    {
        return await _terminalRepository.FindByAsync(x=>x.Code, code, includes);
    }

    public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(
        string    terminalTypeCode,
        string[] includes = null)
    {
        return await _terminalRepository.GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
    }
    
    /// <summary>
    /// _saveAsync chooses insert or update by whether Id is set, not by which method was called.
    /// The event is raised only after the commit, so a failed save raises none.
    /// </summary>
    public override async Task<Guid> AddAsync(Terminal terminal)
    {
        var result = await _saveAsync(terminal);
        await _entityEventStore.Raise(new EntityCreatedEvent<Terminal, Guid>(result));
        return result;
    }

    public override async Task<Guid> UpdateAsync(Terminal terminal)
    {
        var result = await _saveAsync(terminal);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Terminal, Guid>(result));
        return result;
    }
    
    
    /// <summary>
    /// Mutates the caller's terminal: the navigation objects and the rule list are cleared, and
    /// they stay cleared even if the save fails.
    /// </summary>
    private async Task<Guid> _saveAsync(Terminal terminal)
    {
        if (terminal == null)
            throw new ArgumentNullException(nameof(terminal));

        // Each block copies the related object's Id into its foreign key and then clears the
        // object, overwriting any key the caller had already set.
        if (terminal.EggGrader != null)
        {
            terminal.EggGraderId = terminal.EggGrader.Id;
            terminal.EggGrader   = null;
        }

        
        if (terminal.ComponentLocation != null)
        {
            terminal.ComponentLocationId = terminal.ComponentLocation.Id;
            terminal.ComponentLocation   = null;
        }

        if (terminal.FinishedProductLocation != null)
        {
            terminal.FinishedProductLocationId = terminal.FinishedProductLocation.Id;
            terminal.FinishedProductLocation   = null;
        }
        
        if (terminal.Location != null)
        {
            terminal.LocationId = terminal.Location.Id;
            terminal.Location   = null;
        }
        
        if (terminal.Series != null)
        {
            terminal.SeriesId = terminal.Series.Id;
            terminal.Series   = null;
        }

        if (terminal.TerminalTemplate != null)
        {
            terminal.TerminalTemplateId = terminal.TerminalTemplate.Id;
            terminal.TerminalTemplate   = null;
        }
        
        if (terminal.TerminalType != null)
        {
            terminal.TerminalTypeId = terminal.TerminalType.Id;
            terminal.TerminalType   = null;
        }

        // Checked after flattening, so the type may arrive as TerminalTypeId or as a TerminalType
        // object. A missing type throws before any transaction is opened.
        if (!terminal.TerminalTypeId.HasValue)
            throw new ArgumentNullException(nameof(terminal.TerminalTypeId));

        using (var transaction = await _dbContext.Database.BeginTransactionAsync())
        {
            try
            {
                // Rules are detached before the terminal is saved and synced once it has an Id. A
                // null list counts as empty, so every stored rule for this terminal is deleted.
                var terminalDocumentTemplateRules = terminal.TerminalDocumentTemplateRules??new List<TerminalDocumentTemplateRule>();
                terminal.TerminalDocumentTemplateRules    = null;

                if (!terminal.Id.HasValue)
                {
                    terminal = await _terminalRepository.AddAsync(terminal);
                }
                else
                {
                    terminal = await _terminalRepository.UpdateAsync(terminal);  
                }

                await SyncTerminalDocumentTemplateRules(terminal, terminalDocumentTemplateRules);

                // Committing only after the rule sync keeps terminal and rules together; any
                // exception before this point rolls both back and is rethrown.
                await transaction.CommitAsync();
                // Read from the entity the repository returned, so a new terminal must come back
                // with an Id assigned.
                return terminal.Id!.Value;
            }
            catch
            {
                await transaction.RollbackAsync();
                throw;
            }
        }
    }

    private async Task SyncTerminalDocumentTemplateRules(
        Terminal terminal, 
        List<TerminalDocumentTemplateRule> terminalDocumentTemplateRules)
    {
        var currentTerminalDocumentTemplateRules = await _terminalDocumentTemplateRuleRepository.GetByAsync(x => x.TerminalId, terminal.Id!.Value);

        // Example: stored rules A, B and C with incoming A plus a new X without an Id gives delete
        // B and C, add X, update A. Deletes run first.
        var recordsToAdd = terminalDocumentTemplateRules.Where(ps =>!ps.Id.HasValue).ToList();
        var recordsToUpdate = terminalDocumentTemplateRules.Where(ps => ps.Id.HasValue).ToList();
        var recordsToDelete = currentTerminalDocumentTemplateRules
            .ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();

        foreach (var recordToDelete in recordsToDelete)
        {
            Console.WriteLine($"SyncTerminalDocumentTemplateRules - removing {recordToDelete.Id}");
            await _terminalDocumentTemplateRuleRepository.DeleteAsync(recordToDelete);
        }

        foreach (var recordToAdd in recordsToAdd)
        {
            Console.WriteLine("SyncTerminalDocumentTemplateRules - adding");
            // TerminalId is overwritten on every added and updated rule with this terminal's Id.
            recordToAdd.TerminalId = terminal.Id;
            await SaveTerminalDocumentTemplateRuleAsync(recordToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            Console.WriteLine($"SyncTerminalDocumentTemplateRules - updating {recordToUpdate.Id}");
            recordToUpdate.TerminalId = terminal.Id;
            await SaveTerminalDocumentTemplateRuleAsync(recordToUpdate);
        }
    }


    /// <summary>
    /// Rules without an Id are added and those with one go to AddOrUpdateAsync. When this is called
    /// on its own, no transaction is opened here.
    /// </summary>
    public async Task SaveTerminalDocumentTemplateRuleAsync(TerminalDocumentTemplateRule terminalDocumentTemplateRule)
    {
        // DocumentType and PrinterTerminal are flattened to their foreign keys the same way as the
        // terminal's references.
        if (terminalDocumentTemplateRule.DocumentType != null)
        {
            terminalDocumentTemplateRule.DocumentTypeId = terminalDocumentTemplateRule.DocumentType.Id;
            terminalDocumentTemplateRule.DocumentType   = null;
        }
                
        if (terminalDocumentTemplateRule.PrinterTerminal != null)
        {
            terminalDocumentTemplateRule.PrinterTerminalId = terminalDocumentTemplateRule.PrinterTerminal.Id;
            terminalDocumentTemplateRule.PrinterTerminal   = null;
        }
        
        if (!terminalDocumentTemplateRule.Id.HasValue)
        {
            await _terminalDocumentTemplateRuleRepository.AddAsync(terminalDocumentTemplateRule);
        }
        else
        {
            await _terminalDocumentTemplateRuleRepository.AddOrUpdateAsync(terminalDocumentTemplateRule);
        }
    }




}
