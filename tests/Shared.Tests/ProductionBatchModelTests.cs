/*
 * Checks that ProductionRunModel links each batch to the run's supplies and products that
 * reference it through their batch rows, and sums the produced quantity per batch.
 */
using Shared.Common.Entities;
using Shared.Common.Models;
using Xunit;

namespace Shared.Tests;

public class ProductionBatchModelTests
{
    [Fact]
    public void Batch_of_a_loaded_run_lists_its_existing_supplies_and_products()
    {
        var batchId = Guid.NewGuid();
        // One supply and one product each point at batchId through a batch row, and the product's
        // row carries quantity 5, which becomes the batch total.
        var run = new ProductionRunModel(new ProductionRun
        {
            ProductionRunSupplies = [new ProductionRunSupply { Id = Guid.NewGuid(), ProductionRunSupplyBatches = [new ProductionRunSupplyBatch { Id = Guid.NewGuid(), ProductionBatchId = batchId }] }],
            ProductionRunProducts = [new ProductionRunProduct { Id = Guid.NewGuid(), ProductionRunProductBatches = [new ProductionRunProductBatch { Id = Guid.NewGuid(), ProductionBatchId = batchId, Quantity = 5 }] }],
            ProductionBatches = [new ProductionBatch { Id = batchId }],
        });

        var batch = run.ProductionBatches.Single();

        Assert.Single(batch.ProductionRunSupplies!);
        Assert.Single(batch.ProductionRunProducts!);
        Assert.Equal(5, batch.TotalQuantityProduced);
    }
}
