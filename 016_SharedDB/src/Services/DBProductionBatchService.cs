/*
 * Saves production batches. It copies foreign-key ids from any populated navigations, validates
 * the batch, clears the navigations, and then adds or updates it through the repository. The save
 * joins a database transaction already open on the context, or else opens, commits or rolls back
 * its own. SaveAsync overrides the base save and hands off to the private routine.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Validators;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductionBatchService : DBBaseEntityService<ProductionBatch, ProductionBatchFilter>, IProductionBatchService
{
	private readonly IProductionBatchRepository _productionBatchRepository;
	private readonly ProductionBatchValidator _productionBatchValidator = new();

	public DBProductionBatchService(AppDbContext dbContext, IEntityEventStore entityEventStore, IProductionBatchRepository productionBatchRepository) : base(dbContext, productionBatchRepository, entityEventStore)
	{
		_productionBatchRepository = productionBatchRepository;
	}

	public override async Task<Guid> SaveAsync(ProductionBatch productionBatch)
	{
		return await _saveAsync(productionBatch);
	}

	private async Task<Guid> _saveAsync(ProductionBatch productionBatch)
	{
		// Sincroniza FKs a partir das navegações antes de validar, garantindo que um lote
		// montado apenas com objetos populados (sem FK preenchida) passe na validação.
		if (productionBatch.ProductionRun is not null)
			productionBatch.ProductionRunId = productionBatch.ProductionRun.Id;

		if (productionBatch.EggProductionSystem is not null)
			productionBatch.EggProductionSystemId = productionBatch.EggProductionSystem.Id;

		if (productionBatch.PackingCenterLocation is not null)
			productionBatch.PackingCenterLocationId = productionBatch.PackingCenterLocation.Id;

		if (productionBatch.Series is not null)
			productionBatch.SeriesId = productionBatch.Series.Id;

		var validation = _productionBatchValidator.Validate(productionBatch);
		
		// A failed validation throws before any transaction is opened, so nothing is written, and
		// the message carries the validator's reason.
		if (!validation.IsValid)
			throw new Exception($"Lote de produção inválido: {validation.Reason}");

		// Zera as navegações para evitar save-cascade não intencional.
		productionBatch.ProductionRun = null;
		productionBatch.EggProductionSystem = null;
		productionBatch.PackingCenterLocation = null;
		productionBatch.Series = null;

		// This call owns a transaction only when it opened one. Under an outer transaction this
		// stays null, leaving commit and rollback to the caller. The using statement disposes an
		// owned transaction.
		using var transaction = _dbContext.Database.CurrentTransaction == null
			? await _dbContext.Database.BeginTransactionAsync()
			: null;

		try
		{
			// A null Id marks a new batch. The entity returned by the repository replaces the
			// local reference, so the Id read below is the one from that returned entity.
			if (!productionBatch.Id.HasValue)
			{
				productionBatch = await _productionBatchRepository.AddAsync(productionBatch);
			}
			else
			{
				productionBatch = await _productionBatchRepository.UpdateAsync(productionBatch);
			}
			
			if (transaction != null)
				await transaction.CommitAsync();
			
			return productionBatch.Id!.Value;
		}
		catch
		{
			if (transaction != null)
				await transaction.RollbackAsync();
			
			// The bare throw rethrows the original exception after the owned transaction is rolled
			// back.
			throw;
		}
	}
}
