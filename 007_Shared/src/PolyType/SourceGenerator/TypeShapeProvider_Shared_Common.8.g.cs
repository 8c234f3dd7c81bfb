namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderEquipmentConsumable()
        {
            return new PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "EggGraderEquipmentId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).EggGraderEquipmentId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).EggGraderEquipmentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetProperty("EggGraderEquipmentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).ProductId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, decimal>
                {
                    Position = 2,
                    Name = "RatePerThousandEggs",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).RatePerThousandEggs,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).RatePerThousandEggs = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetProperty("RatePerThousandEggs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "UOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).UOMId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, bool>
                {
                    Position = 4,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).IsActive,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::Shared.Common.Entities.EggGraderEquipment>
                {
                    Position = 5,
                    Name = "EggGraderEquipment",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = EggGraderEquipment,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).EggGraderEquipment,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).EggGraderEquipment = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetProperty("EggGraderEquipment", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGraderEquipment), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::Shared.Common.Entities.Product>
                {
                    Position = 6,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Product,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).Product,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::Shared.Common.Entities.UOM>
                {
                    Position = 7,
                    Name = "UOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = UOM,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).UOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.DateTime>
                {
                    Position = 11,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.DateTime>
                {
                    Position = 12,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, bool>
                {
                    Position = 13,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderEquipmentConsumable)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            };
        }

        private PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderEquipmentConsumable()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable, PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)EggGraderEquipmentConsumable,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderEquipmentConsumable(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.Filters.EggGraderFilter> EggGraderFilter => __EggGraderFilter ?? __Init_Singleton(ref __EggGraderFilter, __Create_EggGraderFilter());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.EggGraderFilter> __Create_EggGraderFilter()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.EggGraderFilter>
            {
                PropertiesFactory = __CreateProperties_EggGraderFilter,
                ConstructorFactory = __CreateConstructor_EggGraderFilter,
            };

            shape.Provider = this;
            return shape;
        }

        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderFilter()
        {
            return new PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.EggGraderFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 0,
                    Name = "EggGraderTypeIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.EggGraderFilter>)EggGraderFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.EggGraderFilter)obj).EggGraderTypeIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.EggGraderFilter)obj).EggGraderTypeIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.EggGraderFilter).GetProperty("EggGraderTypeIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.EggGraderFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 1,
                    Name = "PackingCenterLocationIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.EggGraderFilter>)EggGraderFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.EggGraderFilter)obj).PackingCenterLocationIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.EggGraderFilter)obj).PackingCenterLocationIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.EggGraderFilter).GetProperty("PackingCenterLocationIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            };
        }

        private PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderFilter()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.EggGraderFilter, PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.EggGraderFilter>)EggGraderFilter,
                DefaultConstructor = static () => new global::Shared.Common.Filters.EggGraderFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.EggGraderFilter).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.Entities.EggGraderLayingHouse> EggGraderLayingHouse => __EggGraderLayingHouse ?? __Init_Singleton(ref __EggGraderLayingHouse, __Create_EggGraderLayingHouse());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.EggGraderLayingHouse> __Create_EggGraderLayingHouse()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderLayingHouse>
            {
                PropertiesFactory = __CreateProperties_EggGraderLayingHouse,
                ConstructorFactory = __CreateConstructor_EggGraderLayingHouse,
            };

            shape.Provider = this;
            return shape;
        }
    }
}
