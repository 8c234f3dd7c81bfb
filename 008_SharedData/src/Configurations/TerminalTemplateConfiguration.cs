/*
 * Configures a terminal template as the parent of its template screens. Each screen carries
 * TerminalTemplateId and has no navigation back. A screen is deleted with its template only when
 * the context tracks it (ClientCascade).
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class TerminalTemplateConfiguration : BaseEntityConfiguration<TerminalTemplate>
    {
        public override void Configure(EntityTypeBuilder<TerminalTemplate> builder)
        {
            base.Configure(builder);

            builder.HasMany(c => c.TerminalTemplateScreens)
                .WithOne()  
                .HasForeignKey(c => c.TerminalTemplateId)
                .OnDelete(DeleteBehavior.ClientCascade);
        }
    }
}
