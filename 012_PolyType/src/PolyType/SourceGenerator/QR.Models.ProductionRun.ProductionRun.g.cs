#nullable enable annotations

using System;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;

using Guid = System.Guid;
using DateTime = System.DateTime;
using Boolean = System.Boolean;
using Nullable_Guid = System.Guid?;
using BaseDbEntity = Shared.Common.Entities.BaseDbEntity;
using EggGrader = Shared.Common.Entities.EggGrader;
using Location = Shared.Common.Entities.Location;
using ProductionBatch = Shared.Common.Entities.ProductionBatch;
using ProductionRun = Shared.Common.Entities.ProductionRun;
using ProductionRunProduct = Shared.Common.Entities.ProductionRunProduct;
using ProductionRunStatus = Shared.Common.Entities.ProductionRunStatus;
using ProductionRunSupply = Shared.Common.Entities.ProductionRunSupply;
using List_ProductionRunProduct = System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProduct>;
using List_ProductionRunSupply = System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupply>;
using List_ProductionBatch = System.Collections.Generic.List<Shared.Common.Entities.ProductionBatch>;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : SourceGenModel.SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_ProductionRun()
        {
            return
            [
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, DateTime>
                {
                    Position = 0,
                    Name = "Date",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref ProductionRun obj) => obj.Date,
                    Setter = static (ref ProductionRun obj, DateTime value) => obj.Date = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("Date", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(DateTime), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, DateTime>
                {
                    Position = 1,
                    Name = "StartDateTime",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref ProductionRun obj) => obj.StartDateTime,
                    Setter = static (ref ProductionRun obj, DateTime value) => obj.StartDateTime = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("StartDateTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(DateTime), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, DateTime>
                {
                    Position = 2,
                    Name = "EndDateTime",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref ProductionRun obj) => obj.EndDateTime,
                    Setter = static (ref ProductionRun obj, DateTime value) => obj.EndDateTime = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("EndDateTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(DateTime), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Nullable_Guid>
                {
                    Position = 3,
                    Name = "EggGraderId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref ProductionRun obj) => obj.EggGraderId,
                    Setter = static (ref ProductionRun obj, Nullable_Guid value) => obj.EggGraderId = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Guid?), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Nullable_Guid>
                {
                    Position = 4,
                    Name = "PackingCenterLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref ProductionRun obj) => obj.PackingCenterLocationId,
                    Setter = static (ref ProductionRun obj, Nullable_Guid value) => obj.PackingCenterLocationId = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("PackingCenterLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Guid?), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Nullable_Guid>
                {
                    Position = 5,
                    Name = "OriginLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref ProductionRun obj) => obj.OriginLocationId,
                    Setter = static (ref ProductionRun obj, Nullable_Guid value) => obj.OriginLocationId = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("OriginLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Guid?), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Nullable_Guid>
                {
                    Position = 6,
                    Name = "DestinationLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref ProductionRun obj) => obj.DestinationLocationId,
                    Setter = static (ref ProductionRun obj, Nullable_Guid value) => obj.DestinationLocationId = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("DestinationLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Guid?), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Nullable_Guid>
                {
                    Position = 7,
                    Name = "ProductionRunStatusId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref ProductionRun obj) => obj.ProductionRunStatusId,
                    Setter = static (ref ProductionRun obj, Nullable_Guid value) => obj.ProductionRunStatusId = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("ProductionRunStatusId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Guid?), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, EggGrader>
                {
                    Position = 8,
                    Name = "EggGrader",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = EggGrader,
                    Getter = static (ref ProductionRun obj) => obj.EggGrader,
                    Setter = static (ref ProductionRun obj, EggGrader value) => obj.EggGrader = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(EggGrader), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Location>
                {
                    Position = 9,
                    Name = "PackingCenterLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Location,
                    Getter = static (ref ProductionRun obj) => obj.PackingCenterLocation,
                    Setter = static (ref ProductionRun obj, Location value) => obj.PackingCenterLocation = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("PackingCenterLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Location), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Location>
                {
                    Position = 10,
                    Name = "OriginLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Location,
                    Getter = static (ref ProductionRun obj) => obj.OriginLocation,
                    Setter = static (ref ProductionRun obj, Location value) => obj.OriginLocation = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("OriginLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Location), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Location>
                {
                    Position = 11,
                    Name = "DestinationLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Location,
                    Getter = static (ref ProductionRun obj) => obj.DestinationLocation,
                    Setter = static (ref ProductionRun obj, Location value) => obj.DestinationLocation = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("DestinationLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Location), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, ProductionRunStatus>
                {
                    Position = 12,
                    Name = "ProductionRunStatus",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = ProductionRunStatus,
                    Getter = static (ref ProductionRun obj) => obj.ProductionRunStatus,
                    Setter = static (ref ProductionRun obj, ProductionRunStatus value) => obj.ProductionRunStatus = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("ProductionRunStatus", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(ProductionRunStatus), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, List_ProductionRunProduct>
                {
                    Position = 13,
                    Name = "ProductionRunProducts",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = List_ProductionRunProduct,
                    Getter = static (ref ProductionRun obj) => obj.ProductionRunProducts,
                    Setter = static (ref ProductionRun obj, List_ProductionRunProduct value) => obj.ProductionRunProducts = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("ProductionRunProducts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(List_ProductionRunProduct), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, List_ProductionRunSupply>
                {
                    Position = 14,
                    Name = "ProductionRunSupplies",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = List_ProductionRunSupply,
                    Getter = static (ref ProductionRun obj) => obj.ProductionRunSupplies,
                    Setter = static (ref ProductionRun obj, List_ProductionRunSupply value) => obj.ProductionRunSupplies = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("ProductionRunSupplies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(List_ProductionRunSupply), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, List_ProductionBatch>
                {
                    Position = 15,
                    Name = "ProductionBatches",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = List_ProductionBatch,
                    Getter = static (ref ProductionRun obj) => obj.ProductionBatches,
                    Setter = static (ref ProductionRun obj, List_ProductionBatch value) => obj.ProductionBatches = value,
                    MemberInfoFactory = static () => typeof(ProductionRun).GetProperty("ProductionBatches", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(List_ProductionBatch), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Nullable_Guid>
                {
                    Position = 16,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref ProductionRun obj) => obj.Id,
                    Setter = static (ref ProductionRun obj, Nullable_Guid value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Guid?), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Nullable_Guid>
                {
                    Position = 17,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref ProductionRun obj) => obj.CreatedByUserId,
                    Setter = static (ref ProductionRun obj, Nullable_Guid value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Guid?), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, Nullable_Guid>
                {
                    Position = 18,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref ProductionRun obj) => obj.UpdatedByUserId,
                    Setter = static (ref ProductionRun obj, Nullable_Guid value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Guid?), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, DateTime>
                {
                    Position = 19,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref ProductionRun obj) => obj.CreatedAt,
                    Setter = static (ref ProductionRun obj, DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(DateTime), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, DateTime>
                {
                    Position = 20,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref ProductionRun obj) => obj.UpdatedAt,
                    Setter = static (ref ProductionRun obj, DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(DateTime), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenModel.SourceGenPropertyShape<ProductionRun, bool>
                {
                    Position = 21,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Boolean,
                    Getter = static (ref ProductionRun obj) => obj.IsDeleted,
                    Setter = static (ref ProductionRun obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, default, typeof(Boolean), global::System.Type.EmptyTypes, default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }
    }
}
