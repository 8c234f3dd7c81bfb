/*
 * Applies a batch of packaging print settings to BOMs, locations and terminals. A process-wide
 * gate lets one batch run at a time, and all writes share a single transaction. Each of the three
 * groups is loaded by the ids in the request. Each entity is compared field by field with its
 * patch and saved only when something differs. The result lists the product, location and terminal
 * ids that actually changed, so an unchanged request returns three empty lists.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBJalmeRelService : IJalmeRelService
{
    private AppDbContext _dbContext;
    private ILocationRepository _locationRepository;
    private IBOMRepository _bomRepository;
    private ITerminalRepository _terminalRepository;

    public DBJalmeRelService(
        AppDbContext dbContext,
        ILocationRepository locationRepository,
        IBOMRepository bomRepository,
        ITerminalRepository terminalRepository)
    {
        this._dbContext = dbContext;
        this._locationRepository = locationRepository;
        this._bomRepository = bomRepository;
        this._terminalRepository = terminalRepository;
    }

    /// <summary>
    /// Static, so the gate is shared by every instance in the process; concurrent calls queue here
    /// rather than writing the same rows at once.
    /// </summary>
    private static readonly SemaphoreSlim _saveGate = new(1, 1);

    public async Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
    {
        await _saveGate.WaitAsync();
        // A new transaction is started only when none is open. Inside a caller's transaction,
        // transaction stays null, and commit or rollback is left to that caller.
        try
        {
            using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction is null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                var result = await this.UpdatePackagingPrintSettingsCoreAsync(request);

                if (transaction is not null)
                {
                    await transaction.CommitAsync();
                }

                return result;
            }
            catch
            {
                if (transaction is not null)
                {
                    await transaction.RollbackAsync();
                }

                throw;
            }
        }
        finally
        {
            // Released in finally so a failed update still lets the next waiting call proceed.
            _saveGate.Release();
        }
    }

    /// <summary>
    /// The three groups are handled in turn; a failure in any group throws back to the caller,
    /// which rolls back only a transaction it started itself.
    /// </summary>
    private async Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsCoreAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
    {
        var updatedProductIds = new List<Guid>();
        var updatedLocationIds = new List<Guid>();
        var updatedTerminalIds = new List<Guid>();

        // Only entities the repository finds are visited, so patch ids with no matching row are
        // silently ignored.
        var boms = await this._bomRepository.GetByIdsAsync(request.Boms.Select(static b => b.BomId));
        foreach (var bom in boms)
        {
            // If the request repeats a BomId, only the first patch for it is applied.
            var patch = request.Boms.FirstOrDefault(b => b.BomId == bom.Id);
            if (patch is null)
            {
                continue;
            }

            bool changed = false;

            if (bom.JalmeRelPackagingTemplateCode != patch.JalmeRelPackagingTemplateCode)
            {
                bom.JalmeRelPackagingTemplateCode = patch.JalmeRelPackagingTemplateCode;
                changed = true;
            }

            if (bom.JalmeRelUseAltPackingCenterCode != patch.JalmeRelUseAltPackingCenterCode)
            {
                bom.JalmeRelUseAltPackingCenterCode = patch.JalmeRelUseAltPackingCenterCode;
                changed = true;
            }

            if (changed)
            {
                await this._bomRepository.UpdateAsync(bom);
                // The result reports product ids, not BOM ids. Two changed BOMs of the same
                // product add that ProductId once.
                if (!updatedProductIds.Contains(bom.ProductId))
                {
                    updatedProductIds.Add(bom.ProductId);
                }
            }
        }

        var locations = await this._locationRepository.GetByIdsAsync(request.Locations.Select(static b => b.LocationId));
        foreach (var location in locations)
        {
            var patch = request.Locations.FirstOrDefault(b => b.LocationId == location.Id);
            if (patch is null)
            {
                continue;
            }

            bool changed = false;

            if (location.PackingCentreAltCode != patch.PackingCentreAltCode)
            {
                location.PackingCentreAltCode = patch.PackingCentreAltCode;
                changed = true;
            }

            if (changed)
            {
                await this._locationRepository.UpdateAsync(location);
                // Id is read with Value, so a location returned without an Id throws
                // InvalidOperationException.
                if (!updatedLocationIds.Contains(location.Id!.Value))
                {
                    updatedLocationIds.Add(location.Id!.Value);
                }
            }
        }

        // Terminals follow the same pattern, comparing both the print flag and FreedotFolder.
        var terminals = await this._terminalRepository.GetByIdsAsync(request.Terminals.Select(static b => b.TerminalId));
        foreach (var terminal in terminals)
        {
            var patch = request.Terminals.FirstOrDefault(b => b.TerminalId == terminal.Id);
            if (patch is null)
            {
                continue;
            }

            bool changed = false;

            if (terminal.IsJalmeRelPackagingPrintActive != patch.IsJalmeRelPackagingPrintActive)
            {
                terminal.IsJalmeRelPackagingPrintActive = patch.IsJalmeRelPackagingPrintActive;
                changed = true;
            }

            if (terminal.FreedotFolder != patch.FreedotFolder)
            {
                terminal.FreedotFolder = patch.FreedotFolder;
                changed = true;
            }

            if (changed)
            {
                await this._terminalRepository.UpdateAsync(terminal);
                if (!updatedTerminalIds.Contains(terminal.Id!.Value))
                {
                    updatedTerminalIds.Add(terminal.Id!.Value);
                }
            }
        }

        // Each list keeps the order in which its ids were first changed.
        return new JalmeRelPackagingPrintSettingsUpdateResult(updatedProductIds, updatedLocationIds, updatedTerminalIds);
    }

}
