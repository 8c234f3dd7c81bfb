namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a <see cref="PolyType.ITypeShape"/> model for assembly Shared.Common.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Lot()
        {
            var properties = new global::PolyType.Abstractions.IPropertyShape[45];
            properties[0] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, string>
            {
                Position = 0,
                Name = "Code",
                DeclaringType = Lot,
                PropertyType = String,
                Getter = static obj => obj.Code,
                Setter = static (ref obj, value) => obj.Code = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("Code", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[1] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 1,
                Name = "LotTypeId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.LotTypeId,
                Setter = static (ref obj, value) => obj.LotTypeId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("LotTypeId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[2] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 2,
                Name = "SeriesId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.SeriesId,
                Setter = static (ref obj, value) => obj.SeriesId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("SeriesId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[3] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 3,
                Name = "ParentId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ParentId,
                Setter = static (ref obj, value) => obj.ParentId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("ParentId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[4] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 4,
                Name = "ProductionBatchId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ProductionBatchId,
                Setter = static (ref obj, value) => obj.ProductionBatchId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("ProductionBatchId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[5] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 5,
                Name = "ProductId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ProductId,
                Setter = static (ref obj, value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("ProductId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[6] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 6,
                Name = "SupplierId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.SupplierId,
                Setter = static (ref obj, value) => obj.SupplierId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("SupplierId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[7] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 7,
                Name = "EggProductionSystemId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.EggProductionSystemId,
                Setter = static (ref obj, value) => obj.EggProductionSystemId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("EggProductionSystemId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[8] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 8,
                Name = "TradeLotId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.TradeLotId,
                Setter = static (ref obj, value) => obj.TradeLotId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("TradeLotId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[9] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 9,
                Name = "PackingCenterLocationId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.PackingCenterLocationId,
                Setter = static (ref obj, value) => obj.PackingCenterLocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("PackingCenterLocationId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[10] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, string>
            {
                Position = 10,
                Name = "EggProducerCode",
                DeclaringType = Lot,
                PropertyType = String,
                Getter = static obj => obj.EggProducerCode,
                Setter = static (ref obj, value) => obj.EggProducerCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("EggProducerCode", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[11] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.DateTime?>
            {
                Position = 11,
                Name = "LayDate",
                DeclaringType = Lot,
                PropertyType = Nullable_DateTime,
                Getter = static obj => obj.LayDate,
                Setter = static (ref obj, value) => obj.LayDate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("LayDate", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[12] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.DateTime?>
            {
                Position = 12,
                Name = "ProductionDate",
                DeclaringType = Lot,
                PropertyType = Nullable_DateTime,
                Getter = static obj => obj.ProductionDate,
                Setter = static (ref obj, value) => obj.ProductionDate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("ProductionDate", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[13] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.DateTime?>
            {
                Position = 13,
                Name = "BestBeforeDate",
                DeclaringType = Lot,
                PropertyType = Nullable_DateTime,
                Getter = static obj => obj.BestBeforeDate,
                Setter = static (ref obj, value) => obj.BestBeforeDate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("BestBeforeDate", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[14] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, string>
            {
                Position = 14,
                Name = "SupplierLotCode",
                DeclaringType = Lot,
                PropertyType = String,
                Getter = static obj => obj.SupplierLotCode,
                Setter = static (ref obj, value) => obj.SupplierLotCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("SupplierLotCode", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[15] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, long?>
            {
                Position = 15,
                Name = "SequenceNumber",
                DeclaringType = Lot,
                PropertyType = Nullable_Int64,
                Getter = static obj => obj.SequenceNumber,
                Setter = static (ref obj, value) => obj.SequenceNumber = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("SequenceNumber", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[16] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Enums.PropertyRequirement>
            {
                Position = 16,
                Name = "EggProductionSystemRequirement",
                DeclaringType = Lot,
                PropertyType = PropertyRequirement,
                Getter = static obj => obj.EggProductionSystemRequirement,
                Setter = static (ref obj, value) => obj.EggProductionSystemRequirement = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("EggProductionSystemRequirement", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[17] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Enums.PropertyRequirement>
            {
                Position = 17,
                Name = "EggProducerCodeRequirement",
                DeclaringType = Lot,
                PropertyType = PropertyRequirement,
                Getter = static obj => obj.EggProducerCodeRequirement,
                Setter = static (ref obj, value) => obj.EggProducerCodeRequirement = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("EggProducerCodeRequirement", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[18] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Enums.PropertyRequirement>
            {
                Position = 18,
                Name = "LayDateRequirement",
                DeclaringType = Lot,
                PropertyType = PropertyRequirement,
                Getter = static obj => obj.LayDateRequirement,
                Setter = static (ref obj, value) => obj.LayDateRequirement = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("LayDateRequirement", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[19] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Enums.PropertyRequirement>
            {
                Position = 19,
                Name = "ProductionDateRequirement",
                DeclaringType = Lot,
                PropertyType = PropertyRequirement,
                Getter = static obj => obj.ProductionDateRequirement,
                Setter = static (ref obj, value) => obj.ProductionDateRequirement = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("ProductionDateRequirement", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[20] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Enums.PropertyRequirement>
            {
                Position = 20,
                Name = "BestBeforeDateRequirement",
                DeclaringType = Lot,
                PropertyType = PropertyRequirement,
                Getter = static obj => obj.BestBeforeDateRequirement,
                Setter = static (ref obj, value) => obj.BestBeforeDateRequirement = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("BestBeforeDateRequirement", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[21] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.EggProductionSystem>
            {
                Position = 21,
                Name = "EggProductionSystem",
                DeclaringType = Lot,
                PropertyType = EggProductionSystem,
                Getter = static obj => obj.EggProductionSystem,
                Setter = static (ref obj, value) => obj.EggProductionSystem = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("EggProductionSystem", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[22] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.LotType>
            {
                Position = 22,
                Name = "LotType",
                DeclaringType = Lot,
                PropertyType = LotType,
                Getter = static obj => obj.LotType,
                Setter = static (ref obj, value) => obj.LotType = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("LotType", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[23] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.ProductionBatch>
            {
                Position = 23,
                Name = "ProductionBatch",
                DeclaringType = Lot,
                PropertyType = ProductionBatch,
                Getter = static obj => obj.ProductionBatch,
                Setter = static (ref obj, value) => obj.ProductionBatch = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("ProductionBatch", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[24] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Product>
            {
                Position = 24,
                Name = "Product",
                DeclaringType = Lot,
                PropertyType = Product,
                Getter = static obj => obj.Product,
                Setter = static (ref obj, value) => obj.Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("Product", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[25] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Supplier>
            {
                Position = 25,
                Name = "Supplier",
                DeclaringType = Lot,
                PropertyType = Supplier,
                Getter = static obj => obj.Supplier,
                Setter = static (ref obj, value) => obj.Supplier = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("Supplier", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[26] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Series>
            {
                Position = 26,
                Name = "Series",
                DeclaringType = Lot,
                PropertyType = Series,
                Getter = static obj => obj.Series,
                Setter = static (ref obj, value) => obj.Series = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("Series", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[27] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.TradeLot>
            {
                Position = 27,
                Name = "TradeLot",
                DeclaringType = Lot,
                PropertyType = TradeLot,
                Getter = static obj => obj.TradeLot,
                Setter = static (ref obj, value) => obj.TradeLot = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("TradeLot", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[28] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Location>
            {
                Position = 28,
                Name = "PackingCenterLocation",
                DeclaringType = Lot,
                PropertyType = Location,
                Getter = static obj => obj.PackingCenterLocation,
                Setter = static (ref obj, value) => obj.PackingCenterLocation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("PackingCenterLocation", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[29] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 29,
                Name = "HasEggProductionSystem",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.HasEggProductionSystem,
                AttributeFactory = static () => __AttributeFactory_Lot_HasEggProductionSystem(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("HasEggProductionSystem", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[30] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 30,
                Name = "HasEggProducerCode",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.HasEggProducerCode,
                AttributeFactory = static () => __AttributeFactory_Lot_HasEggProducerCode(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("HasEggProducerCode", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[31] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 31,
                Name = "HasLayDate",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.HasLayDate,
                AttributeFactory = static () => __AttributeFactory_Lot_HasLayDate(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("HasLayDate", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[32] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 32,
                Name = "HasProductionDate",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.HasProductionDate,
                AttributeFactory = static () => __AttributeFactory_Lot_HasProductionDate(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("HasProductionDate", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[33] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 33,
                Name = "HasBestBeforeDate",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.HasBestBeforeDate,
                AttributeFactory = static () => __AttributeFactory_Lot_HasBestBeforeDate(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("HasBestBeforeDate", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[34] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 34,
                Name = "IsEggProductionSystemRequired",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.IsEggProductionSystemRequired,
                AttributeFactory = static () => __AttributeFactory_Lot_IsEggProductionSystemRequired(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("IsEggProductionSystemRequired", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[35] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 35,
                Name = "IsEggProducerCodeRequired",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.IsEggProducerCodeRequired,
                AttributeFactory = static () => __AttributeFactory_Lot_IsEggProducerCodeRequired(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("IsEggProducerCodeRequired", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[36] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 36,
                Name = "IsLayDateRequired",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.IsLayDateRequired,
                AttributeFactory = static () => __AttributeFactory_Lot_IsLayDateRequired(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("IsLayDateRequired", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[37] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 37,
                Name = "IsProductionDateRequired",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.IsProductionDateRequired,
                AttributeFactory = static () => __AttributeFactory_Lot_IsProductionDateRequired(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("IsProductionDateRequired", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[38] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 38,
                Name = "IsBestBeforeDateRequired",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.IsBestBeforeDateRequired,
                AttributeFactory = static () => __AttributeFactory_Lot_IsBestBeforeDateRequired(),
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("IsBestBeforeDateRequired", __All),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            properties[39] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 39,
                Name = "Id",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("Id", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[40] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 40,
                Name = "CreatedByUserId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("CreatedByUserId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[41] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.Guid?>
            {
                Position = 41,
                Name = "UpdatedByUserId",
                DeclaringType = Lot,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("UpdatedByUserId", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            properties[42] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.DateTime>
            {
                Position = 42,
                Name = "CreatedAt",
                DeclaringType = Lot,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("CreatedAt", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[43] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, global::System.DateTime>
            {
                Position = 43,
                Name = "UpdatedAt",
                DeclaringType = Lot,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("UpdatedAt", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            properties[44] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Lot, bool>
            {
                Position = 44,
                Name = "IsDeleted",
                DeclaringType = Lot,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetProperty("IsDeleted", __All),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            return properties;
        }
    }
}
