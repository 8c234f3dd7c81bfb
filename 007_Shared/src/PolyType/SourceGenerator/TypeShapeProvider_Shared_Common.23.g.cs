namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionRun()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                {
                    Position = 0,
                    Name = @"Date",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.Date,
                    Setter = static (ref __value, __input) => __value.Date = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"Date", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                {
                    Position = 1,
                    Name = @"StartDateTime",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.StartDateTime,
                    Setter = static (ref __value, __input) => __value.StartDateTime = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"StartDateTime", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                {
                    Position = 2,
                    Name = @"EndDateTime",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.EndDateTime,
                    Setter = static (ref __value, __input) => __value.EndDateTime = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"EndDateTime", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = @"EggGraderId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.EggGraderId,
                    Setter = static (ref __value, __input) => __value.EggGraderId = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = @"PackingCenterLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.PackingCenterLocationId,
                    Setter = static (ref __value, __input) => __value.PackingCenterLocationId = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"PackingCenterLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = @"OriginLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.OriginLocationId,
                    Setter = static (ref __value, __input) => __value.OriginLocationId = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"OriginLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = @"DestinationLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.DestinationLocationId,
                    Setter = static (ref __value, __input) => __value.DestinationLocationId = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"DestinationLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = @"ProductionRunStatusId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.ProductionRunStatusId,
                    Setter = static (ref __value, __input) => __value.ProductionRunStatusId = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"ProductionRunStatusId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.EggGrader>
                {
                    Position = 8,
                    Name = @"EggGrader",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = EggGrader,
                    Getter = static (ref obj) => obj.EggGrader,
                    Setter = static (ref __value, __input) => __value.EggGrader = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.Location>
                {
                    Position = 9,
                    Name = @"PackingCenterLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Location,
                    Getter = static (ref obj) => obj.PackingCenterLocation,
                    Setter = static (ref __value, __input) => __value.PackingCenterLocation = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"PackingCenterLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.Location>
                {
                    Position = 10,
                    Name = @"OriginLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Location,
                    Getter = static (ref obj) => obj.OriginLocation,
                    Setter = static (ref __value, __input) => __value.OriginLocation = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"OriginLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.Location>
                {
                    Position = 11,
                    Name = @"DestinationLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Location,
                    Getter = static (ref obj) => obj.DestinationLocation,
                    Setter = static (ref __value, __input) => __value.DestinationLocation = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"DestinationLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::Shared.Common.Entities.ProductionRunStatus>
                {
                    Position = 12,
                    Name = @"ProductionRunStatus",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = ProductionRunStatus,
                    Getter = static (ref obj) => obj.ProductionRunStatus,
                    Setter = static (ref __value, __input) => __value.ProductionRunStatus = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"ProductionRunStatus", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductionRunStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct>>
                {
                    Position = 13,
                    Name = @"ProductionRunProducts",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = List_ProductionRunProduct,
                    Getter = static (ref obj) => obj.ProductionRunProducts,
                    Setter = static (ref __value, __input) => __value.ProductionRunProducts = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"ProductionRunProducts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply>>
                {
                    Position = 14,
                    Name = @"ProductionRunSupplies",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = List_ProductionRunSupply,
                    Getter = static (ref obj) => obj.ProductionRunSupplies,
                    Setter = static (ref __value, __input) => __value.ProductionRunSupplies = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"ProductionRunSupplies", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>>
                {
                    Position = 15,
                    Name = @"ProductionBatches",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = List_ProductionBatch,
                    Getter = static (ref obj) => obj.ProductionBatches,
                    Setter = static (ref __value, __input) => __value.ProductionBatches = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.ProductionRun)).GetProperty(@"ProductionBatches", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                {
                    Position = 16,
                    Name = @"Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref __value, __input) => __value.Id = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty(@"Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                {
                    Position = 17,
                    Name = @"CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref __value, __input) => __value.CreatedByUserId = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty(@"CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.Nullable<global::System.Guid>>
                {
                    Position = 18,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref __value, __input) => __value.UpdatedByUserId = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty(@"UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                {
                    Position = 19,
                    Name = @"CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref __value, __input) => __value.CreatedAt = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty(@"CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, global::System.DateTime>
                {
                    Position = 20,
                    Name = @"UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref __value, __input) => __value.UpdatedAt = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty(@"UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRun, bool>
                {
                    Position = 21,
                    Name = @"IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRun>)ProductionRun,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref __value, __input) => __value.IsDeleted = __input,
                    MemberInfoFactory = static () => ((global::System.Type)typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty(@"IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            };
        }
    }
}
