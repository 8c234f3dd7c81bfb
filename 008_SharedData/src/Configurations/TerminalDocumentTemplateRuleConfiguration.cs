/*
 * Configures a per-terminal document template rule. TerminalId and DocumentTypeId are required,
 * and the rule links to a document type and a printer terminal. The owning-terminal relationship
 * and its client-side cascade are declared in TerminalConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations
{
    internal class TerminalDocumentTemplateRuleConfiguration : BaseEntityConfiguration<TerminalDocumentTemplateRule>
    {
        public override void Configure(EntityTypeBuilder<TerminalDocumentTemplateRule> builder)
        {
            base.Configure(builder);
            builder.Property(e => e.TerminalId)
                .IsRequired();

            builder.Property(e => e.DocumentTypeId)
                .IsRequired();

            builder.HasOne(c => c.DocumentType)
                .WithMany()
                .HasForeignKey(c => c.DocumentTypeId);

            builder.HasOne(c => c.PrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.PrinterTerminalId);
        }
    }
}
