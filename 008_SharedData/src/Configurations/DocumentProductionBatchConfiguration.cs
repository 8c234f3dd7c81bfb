/*
 * Maps the row linking a document to a production batch: both keys are required and the quantity
 * is an exact 18,6 decimal.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class DocumentProductionBatchConfiguration : BaseEntityConfiguration<DocumentProductionBatch>
{
    public override void Configure(EntityTypeBuilder<DocumentProductionBatch> builder)
    {
        base.Configure(builder);

        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        // With both keys required, a row cannot be saved without its document and its batch.
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.ProductionBatchId).IsRequired();
    }
}
