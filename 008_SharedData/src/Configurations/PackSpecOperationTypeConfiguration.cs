/*
 * Maps pack spec operation types, requiring PackSpecId; the relation itself is configured from the
 * PackSpec side.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class PackSpecOperationTypeConfiguration : BaseEntityConfiguration<PackSpecOperationType>
{
    public override void Configure(EntityTypeBuilder<PackSpecOperationType> builder)
    { 
        base.Configure(builder);

        builder.Property(psot => psot.PackSpecId).IsRequired();
    }
}
