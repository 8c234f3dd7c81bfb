#nullable enable

#pragma warning disable CS0219
#pragma warning disable CS8073
#pragma warning disable CS8585
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8604 // Possible null reference argument
#pragma warning disable CS8619
#pragma warning disable CS8620
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference or unconstrained type parameter.
#pragma warning disable CS8631 // The type cannot be used as type parameter in the generic type or method.
#pragma warning disable CS8714 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match constraint type.
#pragma warning disable CS9091

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Generated type shape provider.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    internal sealed class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Resolves a <see cref="global::PolyType.Abstractions.TypeShape"/> instance for the specified type.
        /// </summary>
        /// <param name="type">The type to resolve shape for.</param>
        /// <returns>The generated <see cref="global::PolyType.Abstractions.TypeShape"/> for the specified type.</returns>
        public override global::PolyType.Abstractions.TypeShape? GetShape(global::System.Type type)
        {
            if (type == typeof(global::Shared.Common.Entities.ProductionBatch))
            {
                return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionBatch>
                {
                    Provider = this,
                    GetAttributeProvider = static () => typeof(global::Shared.Common.Entities.ProductionBatch),
                    Properties =
                    [
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductionRunId",
                            Position = 0,
                            Getter = static (ref obj) => obj.ProductionRunId,
                            Setter = static (ref obj, value) => obj.ProductionRunId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.String>
                        {
                            Name = "EggProducerCode",
                            Position = 1,
                            Getter = static (ref obj) => obj.EggProducerCode,
                            Setter = static (ref obj, value) => obj.EggProducerCode = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.DateTime>>
                        {
                            Name = "LayDate",
                            Position = 2,
                            Getter = static (ref obj) => obj.LayDate,
                            Setter = static (ref obj, value) => obj.LayDate = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.DateTime>>
                        {
                            Name = "BestBeforeDate",
                            Position = 3,
                            Getter = static (ref obj) => obj.BestBeforeDate,
                            Setter = static (ref obj, value) => obj.BestBeforeDate = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Boolean>
                        {
                            Name = "FinishedGoodsConfirmed",
                            Position = 4,
                            Getter = static (ref obj) => obj.FinishedGoodsConfirmed,
                            Setter = static (ref obj, value) => obj.FinishedGoodsConfirmed = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Boolean>
                        {
                            Name = "ByproductsConfirmed",
                            Position = 5,
                            Getter = static (ref obj) => obj.ByproductsConfirmed,
                            Setter = static (ref obj, value) => obj.ByproductsConfirmed = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Boolean>
                        {
                            Name = "WasteConfirmed",
                            Position = 6,
                            Getter = static (ref obj) => obj.WasteConfirmed,
                            Setter = static (ref obj, value) => obj.WasteConfirmed = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Boolean>
                        {
                            Name = "IsAwaitingConfirmation",
                            Position = 7,
                            Getter = static (ref obj) => obj.IsAwaitingConfirmation,
                            Setter = static (ref obj, value) => obj.IsAwaitingConfirmation = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.Series>
                        {
                            Name = "Series",
                            Position = 8,
                            Getter = static (ref obj) => obj.Series,
                            Setter = static (ref obj, value) => obj.Series = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.ProductionRun>
                        {
                            Name = "ProductionRun",
                            Position = 9,
                            Getter = static (ref obj) => obj.ProductionRun,
                            Setter = static (ref obj, value) => obj.ProductionRun = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.Location>
                        {
                            Name = "PackingCenterLocation",
                            Position = 10,
                            Getter = static (ref obj) => obj.PackingCenterLocation,
                            Setter = static (ref obj, value) => obj.PackingCenterLocation = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.EggProductionSystem>
                        {
                            Name = "EggProductionSystem",
                            Position = 11,
                            Getter = static (ref obj) => obj.EggProductionSystem,
                            Setter = static (ref obj, value) => obj.EggProductionSystem = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "Id",
                            Position = 12,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).Id,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).Id = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "CreatedByUserId",
                            Position = 13,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "UpdatedByUserId",
                            Position = 14,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
                        {
                            Name = "CreatedAt",
                            Position = 15,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
                        {
                            Name = "UpdatedAt",
                            Position = 16,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Boolean>
                        {
                            Name = "IsDeleted",
                            Position = 17,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value,
                        },
                    ],
                };
            }

            if (type == typeof(global::Shared.Common.Entities.ProductionRun))
            {
                return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRun>
                {
                    Provider = this,
                    GetAttributeProvider = static () => typeof(global::Shared.Common.Entities.ProductionRun),
                    Properties =
                    [
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                        {
                            Name = "Date",
                            Position = 0,
                            Getter = static (ref obj) => obj.Date,
                            Setter = static (ref obj, value) => obj.Date = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                        {
                            Name = "StartDateTime",
                            Position = 1,
                            Getter = static (ref obj) => obj.StartDateTime,
                            Setter = static (ref obj, value) => obj.StartDateTime = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                        {
                            Name = "EndDateTime",
                            Position = 2,
                            Getter = static (ref obj) => obj.EndDateTime,
                            Setter = static (ref obj, value) => obj.EndDateTime = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "EggGraderId",
                            Position = 3,
                            Getter = static (ref obj) => obj.EggGraderId,
                            Setter = static (ref obj, value) => obj.EggGraderId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "PackingCenterLocationId",
                            Position = 4,
                            Getter = static (ref obj) => obj.PackingCenterLocationId,
                            Setter = static (ref obj, value) => obj.PackingCenterLocationId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "OriginLocationId",
                            Position = 5,
                            Getter = static (ref obj) => obj.OriginLocationId,
                            Setter = static (ref obj, value) => obj.OriginLocationId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "DestinationLocationId",
                            Position = 6,
                            Getter = static (ref obj) => obj.DestinationLocationId,
                            Setter = static (ref obj, value) => obj.DestinationLocationId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductionRunStatusId",
                            Position = 7,
                            Getter = static (ref obj) => obj.ProductionRunStatusId,
                            Setter = static (ref obj, value) => obj.ProductionRunStatusId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.EggGrader>
                        {
                            Name = "EggGrader",
                            Position = 8,
                            Getter = static (ref obj) => obj.EggGrader,
                            Setter = static (ref obj, value) => obj.EggGrader = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.Location>
                        {
                            Name = "PackingCenterLocation",
                            Position = 9,
                            Getter = static (ref obj) => obj.PackingCenterLocation,
                            Setter = static (ref obj, value) => obj.PackingCenterLocation = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.Location>
                        {
                            Name = "OriginLocation",
                            Position = 10,
                            Getter = static (ref obj) => obj.OriginLocation,
                            Setter = static (ref obj, value) => obj.OriginLocation = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.Location>
                        {
                            Name = "DestinationLocation",
                            Position = 11,
                            Getter = static (ref obj) => obj.DestinationLocation,
                            Setter = static (ref obj, value) => obj.DestinationLocation = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.ProductionRunStatus>
                        {
                            Name = "ProductionRunStatus",
                            Position = 12,
                            Getter = static (ref obj) => obj.ProductionRunStatus,
                            Setter = static (ref obj, value) => obj.ProductionRunStatus = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct>>
                        {
                            Name = "ProductionRunProducts",
                            Position = 13,
                            Getter = static (ref obj) => obj.ProductionRunProducts,
                            Setter = static (ref obj, value) => obj.ProductionRunProducts = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply>>
                        {
                            Name = "ProductionRunSupplies",
                            Position = 14,
                            Getter = static (ref obj) => obj.ProductionRunSupplies,
                            Setter = static (ref obj, value) => obj.ProductionRunSupplies = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>>
                        {
                            Name = "ProductionBatches",
                            Position = 15,
                            Getter = static (ref obj) => obj.ProductionBatches,
                            Setter = static (ref obj, value) => obj.ProductionBatches = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "Id",
                            Position = 16,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).Id,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).Id = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "CreatedByUserId",
                            Position = 17,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "UpdatedByUserId",
                            Position = 18,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                        {
                            Name = "CreatedAt",
                            Position = 19,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                        {
                            Name = "UpdatedAt",
                            Position = 20,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Boolean>
                        {
                            Name = "IsDeleted",
                            Position = 21,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value,
                        },
                    ],
                };
            }

            if (type == typeof(global::Shared.Common.Entities.ProductionRunBox))
            {
                return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunBox>
                {
                    Provider = this,
                    GetAttributeProvider = static () => typeof(global::Shared.Common.Entities.ProductionRunBox),
                    Properties =
                    [
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductionRunProductBatchId",
                            Position = 0,
                            Getter = static (ref obj) => obj.ProductionRunProductBatchId,
                            Setter = static (ref obj, value) => obj.ProductionRunProductBatchId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.String>
                        {
                            Name = "Gtin",
                            Position = 1,
                            Getter = static (ref obj) => obj.Gtin,
                            Setter = static (ref obj, value) => obj.Gtin = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.String>
                        {
                            Name = "BoxCode",
                            Position = 2,
                            Getter = static (ref obj) => obj.BoxCode,
                            Setter = static (ref obj, value) => obj.BoxCode = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.Nullable<global::System.DateTime>>
                        {
                            Name = "LabeledAt",
                            Position = 3,
                            Getter = static (ref obj) => obj.LabeledAt,
                            Setter = static (ref obj, value) => obj.LabeledAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.Nullable<global::System.DateTime>>
                        {
                            Name = "ConfirmedAt",
                            Position = 4,
                            Getter = static (ref obj) => obj.ConfirmedAt,
                            Setter = static (ref obj, value) => obj.ConfirmedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.Boolean>
                        {
                            Name = "IsManual",
                            Position = 5,
                            Getter = static (ref obj) => obj.IsManual,
                            Setter = static (ref obj, value) => obj.IsManual = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "Id",
                            Position = 6,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).Id,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).Id = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "CreatedByUserId",
                            Position = 7,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "UpdatedByUserId",
                            Position = 8,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.DateTime>
                        {
                            Name = "CreatedAt",
                            Position = 9,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.DateTime>
                        {
                            Name = "UpdatedAt",
                            Position = 10,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunBox, global::System.Boolean>
                        {
                            Name = "IsDeleted",
                            Position = 11,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value,
                        },
                    ],
                };
            }

            if (type == typeof(global::Shared.Common.Entities.ProductionRunProduct))
            {
                return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>
                {
                    Provider = this,
                    GetAttributeProvider = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct),
                    Properties =
                    [
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductionRunId",
                            Position = 0,
                            Getter = static (ref obj) => obj.ProductionRunId,
                            Setter = static (ref obj, value) => obj.ProductionRunId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Int32>
                        {
                            Name = "MobaId",
                            Position = 1,
                            Getter = static (ref obj) => obj.MobaId,
                            Setter = static (ref obj, value) => obj.MobaId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductionOrderDocumentId",
                            Position = 2,
                            Getter = static (ref obj) => obj.ProductionOrderDocumentId,
                            Setter = static (ref obj, value) => obj.ProductionOrderDocumentId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.DateTime>>
                        {
                            Name = "StartDate",
                            Position = 3,
                            Getter = static (ref obj) => obj.StartDate,
                            Setter = static (ref obj, value) => obj.StartDate = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductId",
                            Position = 4,
                            Getter = static (ref obj) => obj.ProductId,
                            Setter = static (ref obj, value) => obj.ProductId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "BOMId",
                            Position = 5,
                            Getter = static (ref obj) => obj.BOMId,
                            Setter = static (ref obj, value) => obj.BOMId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductPackagingId",
                            Position = 6,
                            Getter = static (ref obj) => obj.ProductPackagingId,
                            Setter = static (ref obj, value) => obj.ProductPackagingId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "NextProductPackagingId",
                            Position = 7,
                            Getter = static (ref obj) => obj.NextProductPackagingId,
                            Setter = static (ref obj, value) => obj.NextProductPackagingId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Decimal>
                        {
                            Name = "PlannedQuantity",
                            Position = 8,
                            Getter = static (ref obj) => obj.PlannedQuantity,
                            Setter = static (ref obj, value) => obj.PlannedQuantity = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Decimal>
                        {
                            Name = "ReportedQuantity",
                            Position = 9,
                            Getter = static (ref obj) => obj.ReportedQuantity,
                            Setter = static (ref obj, value) => obj.ReportedQuantity = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Decimal>
                        {
                            Name = "Quantity",
                            Position = 10,
                            Getter = static (ref obj) => obj.Quantity,
                            Setter = static (ref obj, value) => obj.Quantity = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.DateTime>>
                        {
                            Name = "BestBeforeDate",
                            Position = 11,
                            Getter = static (ref obj) => obj.BestBeforeDate,
                            Setter = static (ref obj, value) => obj.BestBeforeDate = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.String>
                        {
                            Name = "LanesStr",
                            Position = 12,
                            Getter = static (ref obj) => obj.LanesStr,
                            Setter = static (ref obj, value) => obj.LanesStr = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.String>
                        {
                            Name = "ZonesStr",
                            Position = 13,
                            Getter = static (ref obj) => obj.ZonesStr,
                            Setter = static (ref obj, value) => obj.ZonesStr = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductionStateId",
                            Position = 14,
                            Getter = static (ref obj) => obj.ProductionStateId,
                            Setter = static (ref obj, value) => obj.ProductionStateId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.Document>
                        {
                            Name = "ProductionOrderDocument",
                            Position = 15,
                            Getter = static (ref obj) => obj.ProductionOrderDocument,
                            Setter = static (ref obj, value) => obj.ProductionOrderDocument = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.Product>
                        {
                            Name = "Product",
                            Position = 16,
                            Getter = static (ref obj) => obj.Product,
                            Setter = static (ref obj, value) => obj.Product = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.BOM>
                        {
                            Name = "BOM",
                            Position = 17,
                            Getter = static (ref obj) => obj.BOM,
                            Setter = static (ref obj, value) => obj.BOM = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.ProductPackaging>
                        {
                            Name = "ProductPackaging",
                            Position = 18,
                            Getter = static (ref obj) => obj.ProductPackaging,
                            Setter = static (ref obj, value) => obj.ProductPackaging = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.ProductPackaging>
                        {
                            Name = "NextProductPackaging",
                            Position = 19,
                            Getter = static (ref obj) => obj.NextProductPackaging,
                            Setter = static (ref obj, value) => obj.NextProductPackaging = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.ProductionState>
                        {
                            Name = "ProductionState",
                            Position = 20,
                            Getter = static (ref obj) => obj.ProductionState,
                            Setter = static (ref obj, value) => obj.ProductionState = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.ProductionRun>
                        {
                            Name = "ProductionRun",
                            Position = 21,
                            Getter = static (ref obj) => obj.ProductionRun,
                            Setter = static (ref obj, value) => obj.ProductionRun = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch>>
                        {
                            Name = "ProductionRunProductBatches",
                            Position = 22,
                            Getter = static (ref obj) => obj.ProductionRunProductBatches,
                            Setter = static (ref obj, value) => obj.ProductionRunProductBatches = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Int32>
                        {
                            Name = "StateSortOrder",
                            Position = 23,
                            Getter = static (ref obj) => obj.StateSortOrder,
                            Setter = null,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "Id",
                            Position = 24,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).Id,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).Id = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "CreatedByUserId",
                            Position = 25,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "UpdatedByUserId",
                            Position = 26,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.DateTime>
                        {
                            Name = "CreatedAt",
                            Position = 27,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.DateTime>
                        {
                            Name = "UpdatedAt",
                            Position = 28,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Boolean>
                        {
                            Name = "IsDeleted",
                            Position = 29,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value,
                        },
                    ],
                };
            }

            if (type == typeof(global::Shared.Common.Entities.ProductionRunProductBatch))
            {
                return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>
                {
                    Provider = this,
                    GetAttributeProvider = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch),
                    Properties =
                    [
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductionRunProductId",
                            Position = 0,
                            Getter = static (ref obj) => obj.ProductionRunProductId,
                            Setter = static (ref obj, value) => obj.ProductionRunProductId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "ProductionBatchId",
                            Position = 1,
                            Getter = static (ref obj) => obj.ProductionBatchId,
                            Setter = static (ref obj, value) => obj.ProductionBatchId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Decimal>
                        {
                            Name = "Quantity",
                            Position = 2,
                            Getter = static (ref obj) => obj.Quantity,
                            Setter = static (ref obj, value) => obj.Quantity = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Decimal>
                        {
                            Name = "ReportedQuantity",
                            Position = 3,
                            Getter = static (ref obj) => obj.ReportedQuantity,
                            Setter = static (ref obj, value) => obj.ReportedQuantity = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>>
                        {
                            Name = "ProductionRunBoxes",
                            Position = 4,
                            Getter = static (ref obj) => obj.ProductionRunBoxes,
                            Setter = static (ref obj, value) => obj.ProductionRunBoxes = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "Id",
                            Position = 5,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).Id,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).Id = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "CreatedByUserId",
                            Position = 6,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Nullable<global::System.Guid>>
                        {
                            Name = "UpdatedByUserId",
                            Position = 7,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.DateTime>
                        {
                            Name = "CreatedAt",
                            Position = 8,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.DateTime>
                        {
                            Name = "UpdatedAt",
                            Position = 9,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Boolean>
                        {
                            Name = "IsDeleted",
                            Position = 10,
                            Getter = static (ref obj) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                            Setter = static (ref obj, value) => ((Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value,
                        },
                    ],
                };
            }

            if (type == typeof(global::Shared.Common.Entities.ProductionRunStatus))
            {
                return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>
                {
                    Provider = this,
                    GetAttributeProvider = static () => typeof(global::Shared.Common.Entities.ProductionRunStatus),
                    Properties =
                    [
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.String>
                        {
                            Name = "Code",
                            Position = 0,
                            Getter = static (ref obj) => obj.Code,
                            Setter = static (ref obj, value) => obj.Code = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.String>
                        {
                            Name = "Name",
                            Position = 1,
                            Getter = static (ref obj) => obj.Name,
                            Setter = static (ref obj, value) => obj.Name = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.Boolean>
                        {
                            Name = "IsActive",
                            Position = 2,
                            Getter = static (ref obj) => obj.IsActive,
                            Setter = static (ref obj, value) => obj.IsActive = value,
                        },
                        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunStatus, global::System.String>
                        {
                            Name = "Color",
                            Position = 3,
                            Getter = static (ref obj) => obj.Color,
                            Setter = null,
                        },
                    ],
                };
            }

            return null;
        }
    }
}
