/*
 * Maps Terminal, the most connected entity here. It requires a code of at most four characters and
 * a terminal type, and stores an optional batch confirmation policy through
 * NullableEnumStringConverter. Terminal holds foreign keys to its location, series, egg grader,
 * component and finished-product locations, template and type. It owns printers and document
 * template rules, both deleted with it on the client side. It keeps four separate printer-terminal
 * references.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.ValueConverters;

namespace Shared.Data.Configurations
{
    internal class TerminalConfiguration : BaseEntityConfiguration<Terminal>
    {
        public override void Configure(EntityTypeBuilder<Terminal> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.Code)
                .IsRequired()
                .HasMaxLength(4);

            builder.Property(e => e.TerminalTypeId)
                .IsRequired();

            builder.Property(c => c.BatchConfirmationPolicy)
                .HasConversion(new NullableEnumStringConverter<BatchConfirmationPolicy>()); 

            // Location is the only reference here with an inverse collection (Terminals); the
            // others use WithMany() and can be navigated only from the terminal.
            builder.HasOne(c => c.Location)
                .WithMany(c => c.Terminals)
                .HasForeignKey(c => c.LocationId);

            builder.HasOne(c => c.Series)
                .WithMany()
                .HasForeignKey(c => c.SeriesId);

            builder.HasOne(c => c.EggGrader)
                .WithMany()
                .HasForeignKey(c => c.EggGraderId);

            builder.HasOne(c => c.ComponentLocation)
                .WithMany()
                .HasForeignKey(c => c.ComponentLocationId);

            builder.HasOne(c => c.FinishedProductLocation)
                .WithMany()
                .HasForeignKey(c => c.FinishedProductLocationId);

            builder.HasOne(c => c.TerminalTemplate)
                .WithMany()
                .HasForeignKey(c => c.TerminalTemplateId);

            builder.HasOne(c => c.TerminalType)
                .WithMany()
                .HasForeignKey(c => c.TerminalTypeId);

            // ClientCascade means only printers tracked by the context are deleted with the
            // terminal; the database key does not cascade.
            builder.HasMany(c => c.TerminalPrinters)
                .WithOne(c => c.Terminal)
                .HasForeignKey(c => c.TerminalId)
                .OnDelete(DeleteBehavior.ClientCascade);

            // Each printer-terminal reference has its own foreign key column, so documents and
            // each label kind can be routed to different terminals.
            builder.HasOne(c => c.DocumentPrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.DocumentPrinterTerminalId);

            builder.HasOne(c => c.PalletLabelPrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.PalletLabelPrinterTerminalId);

            builder.HasOne(c => c.ExpPalletLabelPrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.ExpPalletLabelPrinterTerminalId);

            builder.HasOne(c => c.PackagingLabelPrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.PackagingLabelPrinterTerminalId);

            // WithOne() has no navigation back, so a rule reaches its terminal only through
            // TerminalId; TerminalDocumentTemplateRuleConfiguration requires that key but leaves
            // this relationship to be declared here.
            builder.HasMany(c => c.TerminalDocumentTemplateRules)
                .WithOne()
                .HasForeignKey(c => c.TerminalId)
                .OnDelete(DeleteBehavior.ClientCascade);
        }

    }
}
