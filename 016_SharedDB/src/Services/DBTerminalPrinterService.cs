/*
 * Replaces a terminal's stored printers with a given list of names in one transaction. It deletes
 * rows whose name is absent, inserts rows for new names, and returns the list re-read after the
 * commit.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
 

namespace Shared.DB.Services;

public class DBTerminalPrinterService : DBBaseEntityService<TerminalPrinter>, ITerminalPrinterService
{
    protected readonly ITerminalPrinterRepository _terminalPrinterRepository;

    public DBTerminalPrinterService(AppDbContext dbContext,
                                    ITerminalPrinterRepository terminalPrinterRepository,
                                    IEntityEventStore entityEventStore
    ) : base(dbContext, terminalPrinterRepository, entityEventStore)
    {
        _terminalPrinterRepository = terminalPrinterRepository;
    }

    /// <summary>
    /// Names are compared exactly and case-sensitively with List.Contains. A name repeated in
    /// printers and not yet stored gets one new row per repetition, so ["P1", "P1"] against no
    /// stored printers adds two rows. An empty list deletes every printer of the terminal.
    /// </summary>
    public async Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers)
    {
        // 1. Start a DB transaction
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            // 2. Get current printers for the printer station
            var currentPrinters = await _terminalPrinterRepository
                .GetByAsync(x => x.TerminalId, terminalId);

            // The query result is materialised once, so the remove and add checks below work from
            // the same snapshot.
            var currentPrinterList = currentPrinters.ToList();

            // 3. Identify printers to remove
            var recordsToRemove = currentPrinterList
                .Where(tp => !printers.Contains(tp.Name))
                .ToList();

            // 4. Identify printers to add
            var currentPrinterNames = currentPrinterList.Select(tp => tp.Name).ToList();
            var terminalPrintersToAdd = printers
                .Where(p => !currentPrinterNames.Contains(p))
                .Select(p => new TerminalPrinter
                {
                    TerminalId = terminalId,
                    Name = p
                })
                .ToList();

            // 5. Remove old records
            foreach (var tp in recordsToRemove)
            {
                await _terminalPrinterRepository.DeleteAsync(tp);
            }

            // 6. Add new records
            foreach (var tpToAdd in terminalPrintersToAdd)
            {
                await _terminalPrinterRepository.AddAsync(tpToAdd);
            }

            // 7. Commit the transaction
            await transaction.CommitAsync();

            // 8. Return the updated list of printers
            return await _terminalPrinterRepository.GetByAsync(x => x.TerminalId, terminalId);
        }
        catch
        {
            // 9. Roll back the transaction in case of an error
            await transaction.RollbackAsync();
            // A failure in the lookup, delete or insert steps rolls back and leaves the terminal's
            // previous printers in place, and the exception is rethrown.
            throw;
        }
    }
}
