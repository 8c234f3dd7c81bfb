using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using PolyType.Abstractions;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_106_EggGraderProductionSystemMapping_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>
            {
                Name = "EggGraderProductionSystemMapping_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggGraderProductionSystemMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_106,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]) ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>((default, null), 2, 1),
                MethodInvoker = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state, target, cancellationToken) => target.EggGraderProductionSystemMapping_FindByIdAsync(state.Arguments.Id, state.Arguments.Includes, cancellationToken),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_106()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state) => state.Arguments.Id,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state, value) => state.Arguments.Id = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]) ], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state, value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]) ], null)?.GetParameters()[1],
                },
            ];
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_107_EggGraderProductionSystemMapping_GetByEggGraderIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>>
            {
                Name = "EggGraderProductionSystemMapping_GetByEggGraderIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggGraderProductionSystemMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_107,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]) ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>((default, null), 2, 1),
                MethodInvoker = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state, target, cancellationToken) => target.EggGraderProductionSystemMapping_GetByEggGraderIdAsync(state.Arguments.Id, state.Arguments.Includes, cancellationToken),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_107()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state) => state.Arguments.Id,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state, value) => state.Arguments.Id = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]) ], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state, value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]) ], null)?.GetParameters()[1],
                },
            ];
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_108_EggGraderProductionSystemMapping_AddAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::System.Guid>
            {
                Name = "EggGraderProductionSystemMapping_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_108,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping) ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>(null, 1, 1),
                MethodInvoker = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state, target, cancellationToken) => target.EggGraderProductionSystemMapping_AddAsync(state.Arguments, cancellationToken),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_108()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>
                {
                    Position = 0,
                    Name = "eggGraderProductionSystemMapping",
                    ParameterType = EggGraderProductionSystemMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping) ], null)?.GetParameters()[0],
                },
            ];
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_109_EggGraderProductionSystemMapping_UpdateAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::System.Guid>
            {
                Name = "EggGraderProductionSystemMapping_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_109,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping) ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>(null, 1, 1),
                MethodInvoker = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state, target, cancellationToken) => target.EggGraderProductionSystemMapping_UpdateAsync(state.Arguments, cancellationToken),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_109()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>
                {
                    Position = 0,
                    Name = "eggGraderProductionSystemMapping",
                    ParameterType = EggGraderProductionSystemMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping) ], null)?.GetParameters()[0],
                },
            ];
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_110_EggGraderProductionSystemMapping_DeleteAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, bool>
            {
                Name = "EggGraderProductionSystemMapping_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_110,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping) ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>(null, 1, 1),
                MethodInvoker = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state, target, cancellationToken) => target.EggGraderProductionSystemMapping_DeleteAsync(state.Arguments, cancellationToken),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_110()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>
                {
                    Position = 0,
                    Name = "eggGraderProductionSystemMapping",
                    ParameterType = EggGraderProductionSystemMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping> state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping) ], null)?.GetParameters()[0],
                },
            ];
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_111_EggGrader_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string SearchTerm, global::Shared.Common.Filters.EggGraderFilter Filter, string[] Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>>
            {
                Name = "EggGrader_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggGrader,
                ParametersFactory = __CreateMethodParameters_IApiHub_111,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggGrader_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[]), typeof(bool) ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string SearchTerm, global::Shared.Common.Filters.EggGraderFilter Filter, string[] Includes, bool IncludeDeleted)>((null, null, null, false), 4, 0),
                MethodInvoker = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string SearchTerm, global::Shared.Common.Filters.EggGraderFilter Filter, string[] Includes, bool IncludeDeleted)> state, target, cancellationToken) => target.EggGrader_GetAllAsync(state.Arguments.SearchTerm, state.Arguments.Filter, state.Arguments.Includes, state.Arguments.IncludeDeleted, cancellationToken),
            };
        }
    }
}
