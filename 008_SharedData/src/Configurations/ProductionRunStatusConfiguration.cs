/*
 * Maps ProductionRunStatus with the shared base mapping alone and adds no settings of its own.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class ProductionRunStatusConfiguration : BaseEntityConfiguration<ProductionRunStatus>
{
    public override void Configure(EntityTypeBuilder<ProductionRunStatus> builder)
    {
        base.Configure(builder);
    }
}
