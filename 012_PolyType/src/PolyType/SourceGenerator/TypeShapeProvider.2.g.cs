#nullable enable
#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public ITypeShape<global::Shared.Common.Entities.UOMCategory> UOMCategory
        {
            get => __UOMCategory ?? __Init_Singleton(ref __UOMCategory, __Create_UOMCategory());
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_UOM()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::Data.Entities.Enums.UomType>
                {
                    Position = 0,
                    Name = "UomType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = UomType,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).UomType,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).UomType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("UomType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Data.Entities.Enums.UomType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).Name,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, string>
                {
                    Position = 2,
                    Name = "Abbreviation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).Abbreviation,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).Abbreviation = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("Abbreviation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::System.Guid?>
                {
                    Position = 3,
                    Name = "CategoryId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).CategoryId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).CategoryId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("CategoryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::System.Guid?>
                {
                    Position = 4,
                    Name = "BaseUomId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).BaseUomId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).BaseUomId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("BaseUomId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, decimal>
                {
                    Position = 5,
                    Name = "Factor",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).Factor,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).Factor = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("Factor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, bool>
                {
                    Position = 6,
                    Name = "IsReferenceUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).IsReferenceUnit,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).IsReferenceUnit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("IsReferenceUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, bool>
                {
                    Position = 7,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).IsActive,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, bool>
                {
                    Position = 8,
                    Name = "IsSystemBaseUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).IsSystemBaseUnit,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).IsSystemBaseUnit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("IsSystemBaseUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::Shared.Common.Entities.UOM?>
                {
                    Position = 9,
                    Name = "BaseUom",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = UOM,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).BaseUom,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).BaseUom = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("BaseUom", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::Shared.Common.Entities.UOMCategory?>
                {
                    Position = 10,
                    Name = "Category",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = UOMCategory,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).Category,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).Category = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetProperty("Category", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOMCategory), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::System.Guid?>
                {
                    Position = 11,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::System.Guid?>
                {
                    Position = 12,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::System.Guid?>
                {
                    Position = 13,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::System.DateTime>
                {
                    Position = 14,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, global::System.DateTime>
                {
                    Position = 15,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UOM, bool>
                {
                    Position = 16,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.UOM)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.UOM)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_UOM()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.UOM, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UOM>)UOM,
                DefaultConstructor = static () => new global::Shared.Common.Entities.UOM(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.UOM).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private ITypeShape<global::Shared.Common.Entities.UOMCategory> __Create_UOMCategory()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.UOMCategory>
            {
                PropertiesFactory = __CreateProperties_UOMCategory,
                ConstructorFactory = __CreateConstructor_UOMCategory,
            };

            result.Provider = this;
            return result;
        }
    }
}
