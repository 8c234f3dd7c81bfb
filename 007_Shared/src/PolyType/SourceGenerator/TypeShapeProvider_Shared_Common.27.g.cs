#nullable enable
#pragma warning disable CS0162, CS0219, CS1591, IL2077, IL2026, IL3050

namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>Defines the source-generated type shape model for Shared.Common.Entities.Terminal.</summary>
        global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Terminal>? Type_Shared_Common_Entities_Terminal()
        {
            return new global::PolyType.SourceGenModel.SourceGenClassTypeShape<global::Shared.Common.Entities.Terminal>
            {
                Provider = this,
                Properties = global::PolyType.SourceGenModel.SourceGenPropertyShape.CreateArray(33,
                [
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PackagingLabelReport", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = null,
                        Getter = static (ref obj) => obj.PackagingLabelReport,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, int>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PackagingLabelNumCopies", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.PackagingLabelNumCopies = value!,
                        Getter = static (ref obj) => obj.PackagingLabelNumCopies,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalTemplateId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TerminalTemplateId = value!,
                        Getter = static (ref obj) => obj.TerminalTemplateId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TerminalTypeId = value!,
                        Getter = static (ref obj) => obj.TerminalTypeId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("LocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.LocationId = value!,
                        Getter = static (ref obj) => obj.LocationId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("SeriesId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.SeriesId = value!,
                        Getter = static (ref obj) => obj.SeriesId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.EggGraderId = value!,
                        Getter = static (ref obj) => obj.EggGraderId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ComponentLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.ComponentLocationId = value!,
                        Getter = static (ref obj) => obj.ComponentLocationId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("FinishedProductLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.FinishedProductLocationId = value!,
                        Getter = static (ref obj) => obj.FinishedProductLocationId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TradeLotCodeAlgorithmKey", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TradeLotCodeAlgorithmKey = value!,
                        Getter = static (ref obj) => obj.TradeLotCodeAlgorithmKey,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, bool>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("IsJalmeRelPackagingPrintActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.IsJalmeRelPackagingPrintActive = value!,
                        Getter = static (ref obj) => obj.IsJalmeRelPackagingPrintActive,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("FreedotFolder", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.FreedotFolder = value!,
                        Getter = static (ref obj) => obj.FreedotFolder,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Enums.BatchConfirmationPolicy?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("BatchConfirmationPolicy", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.BatchConfirmationPolicy?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.BatchConfirmationPolicy = value!,
                        Getter = static (ref obj) => obj.BatchConfirmationPolicy,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, bool>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.IsActive = value!,
                        Getter = static (ref obj) => obj.IsActive,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Location?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("Location", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.Location = value!,
                        Getter = static (ref obj) => obj.Location,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Series?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("Series", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Series), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.Series = value!,
                        Getter = static (ref obj) => obj.Series,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.EggGrader?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.EggGrader = value!,
                        Getter = static (ref obj) => obj.EggGrader,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Location?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ComponentLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.ComponentLocation = value!,
                        Getter = static (ref obj) => obj.ComponentLocation,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Location?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("FinishedProductLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.FinishedProductLocation = value!,
                        Getter = static (ref obj) => obj.FinishedProductLocation,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.TerminalTemplate?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalTemplate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.TerminalTemplate), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TerminalTemplate = value!,
                        Getter = static (ref obj) => obj.TerminalTemplate,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.TerminalType?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.TerminalType), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TerminalType = value!,
                        Getter = static (ref obj) => obj.TerminalType,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalPrinters", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TerminalPrinters = value!,
                        Getter = static (ref obj) => obj.TerminalPrinters,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalDocumentTemplateRules", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TerminalDocumentTemplateRules = value!,
                        Getter = static (ref obj) => obj.TerminalDocumentTemplateRules,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Terminal?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("DocumentPrinterTerminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.DocumentPrinterTerminal = value!,
                        Getter = static (ref obj) => obj.DocumentPrinterTerminal,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Terminal?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PalletLabelPrinterTerminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.PalletLabelPrinterTerminal = value!,
                        Getter = static (ref obj) => obj.PalletLabelPrinterTerminal,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Terminal?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ExpPalletLabelPrinterTerminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.ExpPalletLabelPrinterTerminal = value!,
                        Getter = static (ref obj) => obj.ExpPalletLabelPrinterTerminal,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Terminal?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PackagingLabelPrinterTerminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.PackagingLabelPrinterTerminal = value!,
                        Getter = static (ref obj) => obj.PackagingLabelPrinterTerminal,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.Id = value!,
                        Getter = static (ref obj) => obj.Id,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.CreatedByUserId = value!,
                        Getter = static (ref obj) => obj.CreatedByUserId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.UpdatedByUserId = value!,
                        Getter = static (ref obj) => obj.UpdatedByUserId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.DateTime>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.CreatedAt = value!,
                        Getter = static (ref obj) => obj.CreatedAt,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.DateTime>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.UpdatedAt = value!,
                        Getter = static (ref obj) => obj.UpdatedAt,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, bool>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.IsDeleted = value!,
                        Getter = static (ref obj) => obj.IsDeleted,
                    },
                ]),
                Accessor = default(global::PolyType.SourceGenModel.SourceGenObjectTypeAccessor),
                AssertSafeForTrimming = this.AssertSafeForTrimming,
            };
        }

        /// <summary>Defines the source-generated type shape model for Shared.Common.Entities.TerminalDocumentTemplateRule.</summary>
        global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>? Type_Shared_Common_Entities_TerminalDocumentTemplateRule()
        {
            return new global::PolyType.SourceGenModel.SourceGenClassTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>
            {
                Provider = this,
                Properties = global::PolyType.SourceGenModel.SourceGenPropertyShape.CreateArray(14,
                [
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TerminalId = value!,
                        Getter = static (ref obj) => obj.TerminalId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("DocumentTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.DocumentTypeId = value!,
                        Getter = static (ref obj) => obj.DocumentTypeId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, string?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("Report", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.Report = value!,
                        Getter = static (ref obj) => obj.Report,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, string?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("Printer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.Printer = value!,
                        Getter = static (ref obj) => obj.Printer,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("PrinterTerminalId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.PrinterTerminalId = value!,
                        Getter = static (ref obj) => obj.PrinterTerminalId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, int>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("NumCopies", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.NumCopies = value!,
                        Getter = static (ref obj) => obj.NumCopies,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::Shared.Common.Entities.DocumentType?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("DocumentType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.DocumentType), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.DocumentType = value!,
                        Getter = static (ref obj) => obj.DocumentType,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::Shared.Common.Entities.Terminal?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("PrinterTerminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.PrinterTerminal = value!,
                        Getter = static (ref obj) => obj.PrinterTerminal,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.Id = value!,
                        Getter = static (ref obj) => obj.Id,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.CreatedByUserId = value!,
                        Getter = static (ref obj) => obj.CreatedByUserId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.UpdatedByUserId = value!,
                        Getter = static (ref obj) => obj.UpdatedByUserId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.DateTime>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.CreatedAt = value!,
                        Getter = static (ref obj) => obj.CreatedAt,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.DateTime>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.UpdatedAt = value!,
                        Getter = static (ref obj) => obj.UpdatedAt,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, bool>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.IsDeleted = value!,
                        Getter = static (ref obj) => obj.IsDeleted,
                    },
                ]),
                Accessor = default(global::PolyType.SourceGenModel.SourceGenObjectTypeAccessor),
                AssertSafeForTrimming = this.AssertSafeForTrimming,
            };
        }

        /// <summary>Defines the source-generated type shape model for Shared.Common.Filters.TerminalFilter.</summary>
        global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.TerminalFilter>? Type_Shared_Common_Filters_TerminalFilter()
        {
            return new global::PolyType.SourceGenModel.SourceGenClassTypeShape<global::Shared.Common.Filters.TerminalFilter>
            {
                Provider = this,
                Properties = global::PolyType.SourceGenModel.SourceGenPropertyShape.CreateArray(6,
                [
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.TerminalFilter, global::System.Collections.Generic.List<global::System.Guid>?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Filters.TerminalFilter).GetProperty("Ids", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.Ids = value!,
                        Getter = static (ref obj) => obj.Ids,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.TerminalFilter, global::System.Guid?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Filters.TerminalFilter).GetProperty("TerminalTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.TerminalTypeId = value!,
                        Getter = static (ref obj) => obj.TerminalTypeId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.TerminalFilter, global::System.Collections.Generic.List<global::System.Guid>?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Filters.TerminalFilter).GetProperty("ExcludedIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.ExcludedIds = value!,
                        Getter = static (ref obj) => obj.ExcludedIds,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.TerminalFilter, global::System.Collections.Generic.List<global::System.Guid>?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Filters.TerminalFilter).GetProperty("ExcludedTerminalTypeIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.ExcludedTerminalTypeIds = value!,
                        Getter = static (ref obj) => obj.ExcludedTerminalTypeIds,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.TerminalFilter, bool?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Filters.TerminalFilter).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.IsActive = value!,
                        Getter = static (ref obj) => obj.IsActive,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.TerminalFilter, bool?>
                    {
                        AttributeProvider = static () => typeof(global::Shared.Common.Filters.TerminalFilter).GetProperty("IsMainProductionTerminal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Type.EmptyTypes, null)!,
                        Constructor = null,
                        Setter = static (ref obj, value) => obj.IsMainProductionTerminal = value!,
                        Getter = static (ref obj) => obj.IsMainProductionTerminal,
                    },
                ]),
                Accessor = default(global::PolyType.SourceGenModel.SourceGenObjectTypeAccessor),
                AssertSafeForTrimming = this.AssertSafeForTrimming,
            };
        }

        /// <summary>Defines the source-generated type shape model for Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch.</summary>
        global::PolyType.Abstractions.ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>? Type_Shared_Interfaces_JalmeRelPackagingPrintSettingsUpdateRequest_TerminalPatch()
        {
            return new global::PolyType.SourceGenModel.SourceGenClassTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>
            {
                Provider = this,
                Properties = global::PolyType.SourceGenModel.SourceGenPropertyShape.CreateArray(3,
                [
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch, global::System.Guid>
                    {
                        AttributeProvider = null,
                        Constructor = null,
                        Setter = null,
                        Getter = static (ref obj) => obj.TerminalId,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch, bool>
                    {
                        AttributeProvider = null,
                        Constructor = null,
                        Setter = null,
                        Getter = static (ref obj) => obj.IsJalmeRelPackagingPrintActive,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch, string?>
                    {
                        AttributeProvider = null,
                        Constructor = null,
                        Setter = null,
                        Getter = static (ref obj) => obj.FreedotFolder,
                    },
                ]),
                Accessor = default(global::PolyType.SourceGenModel.SourceGenObjectTypeAccessor),
                AssertSafeForTrimming = this.AssertSafeForTrimming,
            };
        }
    }
}
#pragma warning restore CS0162, CS0219, CS1591, IL2077, IL2026, IL3050
#nullable restore
