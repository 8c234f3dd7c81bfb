#nullable enable
#pragma warning disable CS0618 // Suppress warnings about obsolete members
#pragma warning disable CS8765 // Suppress warnings about nullability mismatches on overridden members
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_0_Cache_ClearServerCacheAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.EmptyArgumentState, global::PolyType.Abstractions.Unit>
            {
                Name = "Cache_ClearServerCacheAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Cache_ClearServerCacheAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, global::System.Type.EmptyTypes, null),
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Cache_ClearServerCacheAsync().AsUnit(),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_1_Release_GetInstanceIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.EmptyArgumentState, global::System.Guid>
            {
                Name = "Release_GetInstanceIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Release_GetInstanceIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, global::System.Type.EmptyTypes, null),
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Release_GetInstanceIdAsync(),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_2_Release_GetServerVersionAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.EmptyArgumentState, global::Shared.Common.Dtos.SemanticVersionDto>
            {
                Name = "Release_GetServerVersionAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = SemanticVersionDto,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Release_GetServerVersionAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, global::System.Type.EmptyTypes, null),
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Release_GetServerVersionAsync(),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_3_Release_CheckForServerUpdatesAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.EmptyArgumentState, global::Shared.Common.Dtos.SemanticVersionDto>
            {
                Name = "Release_CheckForServerUpdatesAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = SemanticVersionDto,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Release_CheckForServerUpdatesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, global::System.Type.EmptyTypes, null),
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Release_CheckForServerUpdatesAsync(),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_4_Release_ApplyServerUpdateAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Dtos.SemanticVersionDto>, bool>
            {
                Name = "Release_ApplyServerUpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_4,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Release_ApplyServerUpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Dtos.SemanticVersionDto)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Dtos.SemanticVersionDto>(null!, 1, 1),
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Release_ApplyServerUpdateAsync(__state.Argument0),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_4() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Dtos.SemanticVersionDto>, global::Shared.Common.Dtos.SemanticVersionDto>
            {
                Position = 0,
                Name = "version",
                ParameterType = SemanticVersionDto,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null!,
                Getter = static (ref state) => state.Argument0!,
                Setter = static (ref state, value) => state.Argument0 = value!,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Release_ApplyServerUpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Dtos.SemanticVersionDto)], null)?.GetParameters()[0],
            },
        ];

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_5_Hub_GetConnectedTerminalIdsAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.EmptyArgumentState, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Name = "Hub_GetConnectedTerminalIdsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Guid,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Hub_GetConnectedTerminalIdsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, global::System.Type.EmptyTypes, null),
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Hub_GetConnectedTerminalIdsAsync(),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_6_Auth_Login()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string Username, string Password)>, global::Shared.Interfaces.AuthLoginResult>
            {
                Name = "Auth_Login",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = AuthLoginResult,
                ParametersFactory = __CreateMethodParameters_IApiHub_6,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Auth_Login", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string Username, string Password)>((default, default!), 2, 3),
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Auth_Login(__state.Argument0.Username, __state.Argument0.Password),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_6() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Username, string Password)>, string>
            {
                Position = 0,
                Name = "username",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null!,
                Getter = static (ref state) => state.Argument0.Username!,
                Setter = static (ref state, value) => state.Argument0.Username = value!,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Auth_Login", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Username, string Password)>, string>
            {
                Position = 1,
                Name = "password",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null!,
                Getter = static (ref state) => state.Argument0.Password!,
                Setter = static (ref state, value) => state.Argument0.Password = value!,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Auth_Login", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null)?.GetParameters()[1],
            },
        ];

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_7_Auth_LoginWithPinCode()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<string>, global::Shared.Interfaces.AuthLoginResult>
            {
                Name = "Auth_LoginWithPinCode",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = AuthLoginResult,
                ParametersFactory = __CreateMethodParameters_IApiHub_7,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Auth_LoginWithPinCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<string>(null!, 1, 1),
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Auth_LoginWithPinCode(__state.Argument0),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_7() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<string>, string>
            {
                Position = 0,
                Name = "pinCode",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null!,
                Getter = static (ref state) => state.Argument0!,
                Setter = static (ref state, value) => state.Argument0 = value!,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Auth_LoginWithPinCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string)], null)?.GetParameters()[0],
            },
        ];

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_8_Address_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Address>>
            {
                Name = "Address_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Address,
                ParametersFactory = __CreateMethodParameters_IApiHub_8,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Address_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, bool includeDeleted)>((null!, false), 2, 0),
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).Address_GetAllAsync(__state.Argument0.includes, __state.Argument0.includeDeleted),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_8() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
            {
                Position = 0,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null!,
                Getter = static (ref state) => state.Argument0.includes!,
                Setter = static (ref state, value) => state.Argument0.includes = value!,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Address_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
            {
                Position = 1,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Argument0.includeDeleted,
                Setter = static (ref state, value) => state.Argument0.includeDeleted = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Address_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
            },
        ];

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_9_BOM_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::Shared.Common.Entities.BOM>
            {
                Name = "BOM_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = BOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_9,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("BOM_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>((default, null!), 2, 1),
                MethodInvoker = static (__method, __target, __state, __ct) => ((global::Shared.Interfaces.IApiHub)__target).BOM_FindByIdAsync(__state.Argument0.id, __state.Argument0.includes),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_9() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.Guid>
            {
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Argument0.id,
                Setter = static (ref state, value) => state.Argument0.id = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("BOM_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.String[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null!,
                Getter = static (ref state) => state.Argument0.includes!,
                Setter = static (ref state, value) => state.Argument0.includes = value!,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("BOM_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
            },
        ];
    }
}
#pragma warning restore CS0618
