#nullable enable
#pragma warning disable CS1591 // Disable warning for missing XML docs
#pragma warning disable CS0612 // Disable warning for using obsolete members
#pragma warning disable CA2252 // Required to enable preview features, such as static interface methods.
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_Country() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, string?>
            {
                Position = 0,
                Name = "Name",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref __state) => __state.Arg0,
                Setter = static (ref __state, __value) => __state.Arg0 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, string?>
            {
                Position = 1,
                Name = "Iso2",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref __state) => __state.Arg1,
                Setter = static (ref __state, __value) => __state.Arg1 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso2", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, string?>
            {
                Position = 2,
                Name = "Iso3",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref __state) => __state.Arg2,
                Setter = static (ref __state, __value) => __state.Arg2 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso3", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, string?>
            {
                Position = 3,
                Name = "IsoNum",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref __state) => __state.Arg3,
                Setter = static (ref __state, __value) => __state.Arg3 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("IsoNum", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, global::System.Guid?>
            {
                Position = 4,
                Name = "Id",
                ParameterType = Nullable_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref __state) => __state.Arg4,
                Setter = static (ref __state, __value) => __state.Arg4 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, global::System.Guid?>
            {
                Position = 5,
                Name = "CreatedByUserId",
                ParameterType = Nullable_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref __state) => __state.Arg5,
                Setter = static (ref __state, __value) => __state.Arg5 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, global::System.Guid?>
            {
                Position = 6,
                Name = "UpdatedByUserId",
                ParameterType = Nullable_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref __state) => __state.Arg6,
                Setter = static (ref __state, __value) => __state.Arg6 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>
            {
                Position = 7,
                Name = "CreatedAt",
                ParameterType = DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref __state) => __state.Arg7,
                Setter = static (ref __state, __value) => __state.Arg7 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>
            {
                Position = 8,
                Name = "UpdatedAt",
                ParameterType = DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref __state) => __state.Arg8,
                Setter = static (ref __state, __value) => __state.Arg8 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), [], null)!,
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Guid?, global::System.Guid?, global::System.Guid?, global::System.DateTime, global::System.DateTime, bool)>, bool>
            {
                Position = 9,
                Name = "IsDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref __state) => __state.Arg9,
                Setter = static (ref __state, __value) => __state.Arg9 = __value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), [], null)!,
            },
        };

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Customer> Customer
        {
            get => __Customer ?? __Init_Singleton(ref __Customer, __Create_Customer());
        }

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Customer> __Create_Customer()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Customer>
            {
                PropertiesFactory = __CreateProperties_Customer,
                ConstructorFactory = __CreateConstructor_Customer,
                Provider = this,
            };
        }
    }
}
