using PolyType.Abstractions;
using PolyType.SourceGenModel;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_ProductFilter()
            => new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 0,
                    Name = "Ids",
                    DeclaringType = ProductFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.Ids,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.Ids = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("Ids", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 1,
                    Name = "IsActive",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.IsActive,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "CategoryId",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.CategoryId,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<global::System.Guid> value) => obj.CategoryId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("CategoryId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "EggGradeId",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.EggGradeId,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<global::System.Guid> value) => obj.EggGradeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("EggGradeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "EggDefectId",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.EggDefectId,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<global::System.Guid> value) => obj.EggDefectId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("EggDefectId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 5,
                    Name = "EggProductionSystemIds",
                    DeclaringType = ProductFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.EggProductionSystemIds,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.EggProductionSystemIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("EggProductionSystemIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 6,
                    Name = "ProductTypeIds",
                    DeclaringType = ProductFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.ProductTypeIds,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ProductTypeIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("ProductTypeIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 7,
                    Name = "HasOperationalUOM",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.HasOperationalUOM,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.HasOperationalUOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("HasOperationalUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 8,
                    Name = "HasBOM",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.HasBOM,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.HasBOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("HasBOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 9,
                    Name = "HasProductPackaging",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.HasProductPackaging,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.HasProductPackaging = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("HasProductPackaging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 10,
                    Name = "HasGtin",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.HasGtin,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.HasGtin = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("HasGtin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 11,
                    Name = "HasStock",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.HasStock,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.HasStock = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("HasStock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 12,
                    Name = "CanBePurchased",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.CanBePurchased,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.CanBePurchased = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("CanBePurchased", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 13,
                    Name = "CanBeSold",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.CanBeSold,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.CanBeSold = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("CanBeSold", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Nullable<bool>>
                {
                    Position = 14,
                    Name = "HasDefect",
                    DeclaringType = ProductFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.HasDefect,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Nullable<bool> value) => obj.HasDefect = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("HasDefect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.ProductFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 15,
                    Name = "ExcludedIds",
                    DeclaringType = ProductFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Shared.Common.Filters.ProductFilter obj) => obj.ExcludedIds,
                    Setter = static (ref global::Shared.Common.Filters.ProductFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ExcludedIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetProperty("ExcludedIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            };
        private IConstructorShape __CreateConstructor_ProductFilter()
            => new SourceGenConstructorShape<global::Shared.Common.Filters.ProductFilter, EmptyArgumentState>
            {
                DeclaringType = ProductFilter,
                DefaultConstructor = static () => new global::Shared.Common.Filters.ProductFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.ProductFilter).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        public ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping => __ProductHandlingUnitTypeMapping ?? __Init_Singleton(ref __ProductHandlingUnitTypeMapping, __Create_ProductHandlingUnitTypeMapping());
        private ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> __Create_ProductHandlingUnitTypeMapping()
        {
            SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> result = new()
            {
                PropertiesFactory = __CreateProperties_ProductHandlingUnitTypeMapping,
                ConstructorFactory = __CreateConstructor_ProductHandlingUnitTypeMapping,
            };
            result.Provider = this;
            return result;
        }
    }
}
#nullable disable
