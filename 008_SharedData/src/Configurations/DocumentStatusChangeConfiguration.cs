/*
 * Maps a document's status change entry: each entry needs its document and its new status, while
 * the old status relationship is not marked required.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

internal class DocumentStatusChangeConfiguration : BaseEntityConfiguration<DocumentStatusChange>
{
    public override void Configure(EntityTypeBuilder<DocumentStatusChange> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.NewDocumentStatusId).IsRequired();
        
        // Both references target the status table, and NoAction on each keeps a status delete from
        // cascading into change rows along two separate paths.
        builder.HasOne(c => c.OldDocumentStatus).WithMany().OnDelete(DeleteBehavior.NoAction).HasForeignKey(c => c.OldDocumentStatusId);
        builder.HasOne(c => c.NewDocumentStatus).WithMany().OnDelete(DeleteBehavior.NoAction).HasForeignKey(c => c.NewDocumentStatusId).IsRequired();
    }
}
