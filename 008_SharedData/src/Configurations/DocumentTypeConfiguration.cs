/*
 * Maps document types: the operation type code is stored through a string converter and required,
 * the code is required, and the type has a collection of status mappings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations;

internal class DocumentTypeConfiguration : BaseEntityConfiguration<DocumentType>
{
    public override void Configure(EntityTypeBuilder<DocumentType> builder)
    {
        base.Configure(builder);
        // Unlike the line type converter, this converter is named by type alone and gets no
        // constructor argument.
        builder.Property(c => c.OperationTypeCode).HasConversion<EnumStringConverter<OperationTypeCode>>().IsRequired();
        builder.Property(c => c.Code).IsRequired();
       
        // The mapping side has no navigation back to its type; its status side is configured in
        // the mapping's own configuration.
        builder.HasMany(c => c.DocumentTypeDocumentStatusMappings).WithOne().HasForeignKey(c => c.DocumentTypeId).OnDelete(DeleteBehavior.NoAction);
    }
}
