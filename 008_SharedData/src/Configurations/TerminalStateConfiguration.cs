/*
 * Configures TerminalState, which ties one terminal to one screen through two required foreign
 * keys.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class TerminalStateConfiguration : BaseEntityConfiguration<TerminalState>
    {
        public override void Configure(EntityTypeBuilder<TerminalState> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.TerminalId)
                .IsRequired();

            builder.Property(e => e.TerminalScreenId)
                .IsRequired();

            // WithMany() with no inverse collection still lets the schema hold many state rows per
            // terminal; nothing in this mapping limits a terminal to one.
            builder.HasOne(c => c.Terminal)
                .WithMany()
                .HasForeignKey(c => c.TerminalId);

            builder.HasOne(c => c.TerminalScreen)
                .WithMany()
                .HasForeignKey(c => c.TerminalScreenId);
        }
    }
}
