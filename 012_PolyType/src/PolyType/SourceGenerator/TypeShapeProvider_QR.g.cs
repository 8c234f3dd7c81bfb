#pragma warning disable

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// A generated type shape provider.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the generated type shape for <see cref="bool" />.
        /// </summary>
        public global::PolyType.ITypeShape<bool> Boolean { get; }

        /// <summary>
        /// Gets the generated type shape for <see cref="global::Shared.Common.Entities.Carrier" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Carrier> Carrier { get; }

        /// <summary>
        /// Gets the generated type shape for <see cref="global::System.DateTime" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::System.DateTime> DateTime { get; }

        /// <summary>
        /// Gets the generated type shape for <see cref="global::System.Guid" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::System.Guid> Guid { get; }

        /// <summary>
        /// Gets the generated type shape for <see cref="int" />.
        /// </summary>
        public global::PolyType.ITypeShape<int> Int32 { get; }

        /// <summary>
        /// Gets the generated type shape for <see cref="global::System.Guid?" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::System.Guid?> Nullable_Guid { get; }

        /// <summary>
        /// Gets the generated type shape for <see cref="string" />.
        /// </summary>
        public global::PolyType.ITypeShape<string> String { get; }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Carrier_CarrierType() => new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
        {
            new global::PolyType.SourceGenModel.SourceGenAttributeInfo { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false },
        };

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Carrier() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Carrier, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Carrier>)Carrier,
            DefaultConstructor = static () => new global::Shared.Common.Entities.Carrier(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <summary>
        /// Gets the generated type shape for <see cref="global::Shared.Common.ValueObjects.CarrierType" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.CarrierType> CarrierType => __CarrierType ?? __Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.CarrierType>>(ref __CarrierType, __Create_CarrierType());
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.CarrierType> __CarrierType;

        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.CarrierType> __Create_CarrierType()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.CarrierType>
            {
                PropertiesFactory = __CreateProperties_CarrierType,
                IsRecordType = true,
            };

            shape.Provider = this;
            return shape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_CarrierType() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.CarrierType, global::Shared.Common.Enums.CarrierTypeCode>
            {
                Position = 0,
                Name = "Code",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.CarrierType>)CarrierType,
                PropertyType = CarrierTypeCode,
                Getter = static obj => obj.Code,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.CarrierType).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.CarrierTypeCode), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.CarrierType, string>
            {
                Position = 1,
                Name = "Name",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.CarrierType>)CarrierType,
                PropertyType = String,
                Getter = static obj => obj.Name,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.CarrierType).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];

        /// <summary>
        /// Gets the generated type shape for <see cref="global::Shared.Common.Enums.CarrierTypeCode" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Enums.CarrierTypeCode> CarrierTypeCode => __CarrierTypeCode ?? __Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Enums.CarrierTypeCode>>(ref __CarrierTypeCode, __Create_CarrierTypeCode());
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.CarrierTypeCode> __CarrierTypeCode;

        private global::PolyType.ITypeShape<global::Shared.Common.Enums.CarrierTypeCode> __Create_CarrierTypeCode()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.CarrierTypeCode, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_CarrierTypeCode(),
            };

            shape.Provider = this;
            return shape;
        }

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_CarrierTypeCode() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            ["External"] = 1,
            ["Internal"] = 0,
        };

        /// <summary>
        /// Gets the generated type shape for <see cref="global::Shared.Common.Entities.Country" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Country> Country => __Country ?? __Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Entities.Country>>(ref __Country, __Create_Country());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Country> __Country;

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Country> __Create_Country()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Country>
            {
                PropertiesFactory = __CreateProperties_Country,
                ConstructorFactory = __CreateConstructor_Country,
            };

            shape.Provider = this;
            return shape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Country() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, string>
            {
                Position = 0,
                Name = "Name",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, string>
            {
                Position = 1,
                Name = "Iso2",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = String,
                Getter = static obj => obj.Iso2,
                Setter = static (ref obj, value) => obj.Iso2 = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso2", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, string>
            {
                Position = 2,
                Name = "Iso3",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = String,
                Getter = static obj => obj.Iso3,
                Setter = static (ref obj, value) => obj.Iso3 = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso3", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, string>
            {
                Position = 3,
                Name = "IsoNum",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = String,
                Getter = static obj => obj.IsoNum,
                Setter = static (ref obj, value) => obj.IsoNum = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("IsoNum", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.Guid?>
            {
                Position = 4,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.Guid?>
            {
                Position = 5,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.Guid?>
            {
                Position = 6,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.DateTime>
            {
                Position = 7,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.DateTime>
            {
                Position = 8,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Country, bool>
            {
                Position = 9,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];

        private const ulong __RequiredMembersMask_Country = 15ul;

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Country() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Country, global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, (global::System.DateTime, global::System.DateTime, bool))>>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Country>)Country,
            ParametersFactory = __CreateConstructorParameters_Country,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, (global::System.DateTime, global::System.DateTime, bool))>(default, 10, __RequiredMembersMask_Country),
            ParameterizedConstructor = static state => state.Arguments.Item1 is null || state.Arguments.Item2 is null || state.Arguments.Item3 is null || state.Arguments.Item4 is null ? throw new global::System.ArgumentNullException(global::System.String.Empty) : new global::Shared.Common.Entities.Country
            {
                Name = state.Arguments.Item1!,
                Iso2 = state.Arguments.Item2!,
                Iso3 = state.Arguments.Item3!,
                IsoNum = state.Arguments.Item4!,
                Id = state.Arguments.Item5,
                CreatedByUserId = state.Arguments.Item6,
                UpdatedByUserId = state.Arguments.Item7,
                CreatedAt = state.Arguments.Item8.Item1,
                UpdatedAt = state.Arguments.Item8.Item2,
                IsDeleted = state.Arguments.Item8.Item3,
            },
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Country).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
}
