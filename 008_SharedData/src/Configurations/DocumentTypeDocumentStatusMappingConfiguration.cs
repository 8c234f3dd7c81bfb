/*
 * Maps the rows that tie a document type to a status. The document type configuration declares the
 * type side of this link, and this file adds the required status side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class DocumentTypeDocumentStatusMappingConfiguration : BaseEntityConfiguration<DocumentTypeDocumentStatusMapping>
{
    public override void Configure(EntityTypeBuilder<DocumentTypeDocumentStatusMapping> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.DocumentTypeId).IsRequired();
        builder.Property(e => e.DocumentStatusId).IsRequired();
        // Deleting a status that a mapping uses is not cascaded and fails while mappings still
        // reference it.
        builder.HasOne(c => c.DocumentStatus).WithMany().OnDelete(DeleteBehavior.NoAction).HasForeignKey(c => c.DocumentStatusId).IsRequired();
    }
}
