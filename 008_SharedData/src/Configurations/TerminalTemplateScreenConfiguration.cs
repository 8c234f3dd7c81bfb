/*
 * Links each template screen to one TerminalScreen, with no inverse collection. The
 * parent-template relationship is declared in TerminalTemplateConfiguration, so this class adds
 * only the screen side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class TerminalTemplateScreenConfiguration : BaseEntityConfiguration<TerminalTemplateScreen>
    {
        public override void Configure(EntityTypeBuilder<TerminalTemplateScreen> builder)
        {
            base.Configure(builder);    

            builder.HasOne(c => c.TerminalScreen)
                .WithMany()
                .HasForeignKey(c => c.TerminalScreenId);
        }
    }
}
