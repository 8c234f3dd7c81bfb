#nullable enable annotations
#pragma warning disable CS0618 // Type or member is obsolete

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_LotType()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 0,
                    Name = "EggProductionSystemRequirement",
                    DeclaringType = LotType,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref arg) => arg.EggProductionSystemRequirement,
                    Setter = static (ref arg, value) => arg.EggProductionSystemRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LotType).GetProperty("EggProductionSystemRequirement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 1,
                    Name = "EggProducerCodeRequirement",
                    DeclaringType = LotType,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref arg) => arg.EggProducerCodeRequirement,
                    Setter = static (ref arg, value) => arg.EggProducerCodeRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LotType).GetProperty("EggProducerCodeRequirement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 2,
                    Name = "LayDateRequirement",
                    DeclaringType = LotType,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref arg) => arg.LayDateRequirement,
                    Setter = static (ref arg, value) => arg.LayDateRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LotType).GetProperty("LayDateRequirement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 3,
                    Name = "ProductionDateRequirement",
                    DeclaringType = LotType,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref arg) => arg.ProductionDateRequirement,
                    Setter = static (ref arg, value) => arg.ProductionDateRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LotType).GetProperty("ProductionDateRequirement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 4,
                    Name = "BestBeforeDateRequirement",
                    DeclaringType = LotType,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref arg) => arg.BestBeforeDateRequirement,
                    Setter = static (ref arg, value) => arg.BestBeforeDateRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LotType).GetProperty("BestBeforeDateRequirement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, string>
                {
                    Position = 5,
                    Name = "Code",
                    DeclaringType = LotType,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Code,
                    Setter = static (ref arg, value) => arg.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LotType).GetProperty("Code", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, string>
                {
                    Position = 6,
                    Name = "Name",
                    DeclaringType = LotType,
                    PropertyType = String,
                    Getter = static (ref arg) => arg.Name,
                    Setter = static (ref arg, value) => arg.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LotType).GetProperty("Name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::System.Guid?>
                {
                    Position = 7,
                    Name = "Id",
                    DeclaringType = LotType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref arg) => arg.Id,
                    Setter = static (ref arg, value) => arg.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::System.Guid?>
                {
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = LotType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref arg) => arg.CreatedByUserId,
                    Setter = static (ref arg, value) => arg.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::System.Guid?>
                {
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = LotType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref arg) => arg.UpdatedByUserId,
                    Setter = static (ref arg, value) => arg.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::System.DateTime>
                {
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = LotType,
                    PropertyType = DateTime,
                    Getter = static (ref arg) => arg.CreatedAt,
                    Setter = static (ref arg, value) => arg.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, global::System.DateTime>
                {
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = LotType,
                    PropertyType = DateTime,
                    Getter = static (ref arg) => arg.UpdatedAt,
                    Setter = static (ref arg, value) => arg.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.LotType, bool>
                {
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = LotType,
                    PropertyType = Boolean,
                    Getter = static (ref arg) => arg.IsDeleted,
                    Setter = static (ref arg, value) => arg.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_LotType()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.LotType, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = LotType,
                DefaultConstructor = static () => new global::Shared.Common.Entities.LotType(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.LotType).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::Shared.Common.Enums.BatchConfirmationPolicy>>? __Nullable_BatchConfirmationPolicy;

        public global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::Shared.Common.Enums.BatchConfirmationPolicy>> Nullable_BatchConfirmationPolicy => __Nullable_BatchConfirmationPolicy ?? __Init_Singleton(ref __Nullable_BatchConfirmationPolicy, __Create_Nullable_BatchConfirmationPolicy());

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::Shared.Common.Enums.BatchConfirmationPolicy>> __Create_Nullable_BatchConfirmationPolicy()
        {
            return new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::Shared.Common.Enums.BatchConfirmationPolicy>, global::Shared.Common.Enums.BatchConfirmationPolicy>
            {
                Provider = this,
                ElementTypeFactory = () => BatchConfirmationPolicy,
                NoneConstructor = static () => default,
                SomeConstructor = static (t) => new global::System.Nullable<global::Shared.Common.Enums.BatchConfirmationPolicy>(t),
                Deconstructor = static (optional, out value) => { value = optional.GetValueOrDefault(); return optional.HasValue; },
            };
        }

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<bool>>? __Nullable_Boolean;

        public global::PolyType.Abstractions.ITypeShape<global::System.Nullable<bool>> Nullable_Boolean => __Nullable_Boolean ?? __Init_Singleton(ref __Nullable_Boolean, __Create_Nullable_Boolean());

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<bool>> __Create_Nullable_Boolean()
        {
            return new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<bool>, bool>
            {
                Provider = this,
                ElementTypeFactory = () => Boolean,
                NoneConstructor = static () => default,
                SomeConstructor = static (t) => new global::System.Nullable<bool>(t),
                Deconstructor = static (optional, out value) => { value = optional.GetValueOrDefault(); return optional.HasValue; },
            };
        }

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::System.DateTime>>? __Nullable_DateTime;

        public global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::System.DateTime>> Nullable_DateTime => __Nullable_DateTime ?? __Init_Singleton(ref __Nullable_DateTime, __Create_Nullable_DateTime());

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::System.DateTime>> __Create_Nullable_DateTime()
        {
            return new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::System.DateTime>, global::System.DateTime>
            {
                Provider = this,
                ElementTypeFactory = () => DateTime,
                NoneConstructor = static () => default,
                SomeConstructor = static (t) => new global::System.Nullable<global::System.DateTime>(t),
                Deconstructor = static (optional, out value) => { value = optional.GetValueOrDefault(); return optional.HasValue; },
            };
        }

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<decimal>>? __Nullable_Decimal;

        public global::PolyType.Abstractions.ITypeShape<global::System.Nullable<decimal>> Nullable_Decimal => __Nullable_Decimal ?? __Init_Singleton(ref __Nullable_Decimal, __Create_Nullable_Decimal());

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<decimal>> __Create_Nullable_Decimal()
        {
            return new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<decimal>, decimal>
            {
                Provider = this,
                ElementTypeFactory = () => Decimal,
                NoneConstructor = static () => default,
                SomeConstructor = static (t) => new global::System.Nullable<decimal>(t),
                Deconstructor = static (optional, out value) => { value = optional.GetValueOrDefault(); return optional.HasValue; },
            };
        }

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::Shared.Common.Enums.EggProducerTypeCode>>? __Nullable_EggProducerTypeCode;

        public global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::Shared.Common.Enums.EggProducerTypeCode>> Nullable_EggProducerTypeCode => __Nullable_EggProducerTypeCode ?? __Init_Singleton(ref __Nullable_EggProducerTypeCode, __Create_Nullable_EggProducerTypeCode());

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::Shared.Common.Enums.EggProducerTypeCode>> __Create_Nullable_EggProducerTypeCode()
        {
            return new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::Shared.Common.Enums.EggProducerTypeCode>, global::Shared.Common.Enums.EggProducerTypeCode>
            {
                Provider = this,
                ElementTypeFactory = () => EggProducerTypeCode,
                NoneConstructor = static () => default,
                SomeConstructor = static (t) => new global::System.Nullable<global::Shared.Common.Enums.EggProducerTypeCode>(t),
                Deconstructor = static (optional, out value) => { value = optional.GetValueOrDefault(); return optional.HasValue; },
            };
        }

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::System.Guid>>? __Nullable_Guid;

        public global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::System.Guid>> Nullable_Guid => __Nullable_Guid ?? __Init_Singleton(ref __Nullable_Guid, __Create_Nullable_Guid());

        private global::PolyType.Abstractions.ITypeShape<global::System.Nullable<global::System.Guid>> __Create_Nullable_Guid()
        {
            return new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::System.Guid>, global::System.Guid>
            {
                Provider = this,
                ElementTypeFactory = () => Guid,
                NoneConstructor = static () => default,
                SomeConstructor = static (t) => new global::System.Nullable<global::System.Guid>(t),
                Deconstructor = static (optional, out value) => { value = optional.GetValueOrDefault(); return optional.HasValue; },
            };
        }
    }
}
