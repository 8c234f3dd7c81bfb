/*
 * Requires a name and an owning TerminalId for each terminal printer; the relationship to
 * Terminal, with its client-side cascade, is configured in TerminalConfiguration.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class TerminalPrinterConfiguration : BaseEntityConfiguration<TerminalPrinter>
    {
        public override void Configure(EntityTypeBuilder<TerminalPrinter> builder)
        {
            base.Configure(builder);

            builder.Property(tt => tt.Name)
                .IsRequired();

            builder.Property(l => l.TerminalId)
                .IsRequired();
        }
    }
}
