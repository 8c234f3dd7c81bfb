#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_46()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer>, global::Shared.Common.Entities.Customer>()
                {
                    Position = 0,
                    Name = "customer",
                    ParameterType = Customer,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Customer),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer> state, global::Shared.Common.Entities.Customer value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "Customer_DeleteAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::Shared.Common.Entities.Customer)],
                        modifiers: null)?.GetParameters()[0],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_47_Customer_SaveManyAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>>, global::Shared.Interfaces.SaveManyResult>
            {
                Name = "Customer_SaveManyAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = SaveManyResult,
                ParametersFactory = __CreateMethodParameters_IApiHub_47,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                    "Customer_SaveManyAsync",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    [typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>)],
                    modifiers: null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>>(default, 1, 1),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Interfaces.SaveManyResult>(target!.Customer_SaveManyAsync(state.Arguments)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_47()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>>()
                {
                    Position = 0,
                    Name = "customers",
                    ParameterType = List_Customer,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>> state, global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "Customer_SaveManyAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>)],
                        modifiers: null)?.GetParameters()[0],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_48_Diagnostics_LogPerfTraceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>, global::PolyType.Abstractions.Unit>
            {
                Name = "Diagnostics_LogPerfTraceAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_48,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                    "Diagnostics_LogPerfTraceAsync",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    [typeof(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult)],
                    modifiers: null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>(default, 1, 1),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult> state) => global::PolyType.Abstractions.Unit.FromTaskAsync(target!.Diagnostics_LogPerfTraceAsync(state.Arguments)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_48()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>, global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>()
                {
                    Position = 0,
                    Name = "perfTraceResult",
                    ParameterType = PerfTraceResult,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult> state, global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "Diagnostics_LogPerfTraceAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult)],
                        modifiers: null)?.GetParameters()[0],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_49_DocumentLease_GetActiveAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.EmptyArgumentState, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>>
            {
                Name = "DocumentLease_GetActiveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentLease,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                    "DocumentLease_GetActiveAsync",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    global::System.Type.EmptyTypes,
                    modifiers: null)!,
                ArgumentStateConstructor = static () => global::PolyType.SourceGenModel.EmptyArgumentState.Instance,
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.EmptyArgumentState state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>>(target!.DocumentLease_GetActiveAsync()),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_50_DocumentLease_FindByDocumentIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, global::Shared.Common.Entities.DocumentLease>
            {
                Name = "DocumentLease_FindByDocumentIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = DocumentLease,
                ParametersFactory = __CreateMethodParameters_IApiHub_50,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                    "DocumentLease_FindByDocumentIdAsync",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    [typeof(global::System.Guid)],
                    modifiers: null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>(default, 1, 1),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.DocumentLease>(target!.DocumentLease_FindByDocumentIdAsync(state.Arguments)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_50()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, global::System.Guid>()
                {
                    Position = 0,
                    Name = "documentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state, global::System.Guid value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "DocumentLease_FindByDocumentIdAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::System.Guid)],
                        modifiers: null)?.GetParameters()[0],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_51_DocumentLease_AcquireAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>
            {
                Name = "DocumentLease_AcquireAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = DocumentLease,
                ParametersFactory = __CreateMethodParameters_IApiHub_51,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                    "DocumentLease_AcquireAsync",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan)],
                    modifiers: null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>(default((global::System.Guid, global::System.Guid, global::System.TimeSpan)), 3, 7),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.DocumentLease>(target!.DocumentLease_AcquireAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_51()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.Guid>()
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)> state, global::System.Guid value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "DocumentLease_AcquireAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan)],
                        modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.Guid>()
                {
                    Position = 1,
                    Name = "terminalId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)> state, global::System.Guid value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "DocumentLease_AcquireAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan)],
                        modifiers: null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.TimeSpan>()
                {
                    Position = 2,
                    Name = "ttl",
                    ParameterType = TimeSpan,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)> state) => state.Arguments.Item3,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)> state, global::System.TimeSpan value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "DocumentLease_AcquireAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan)],
                        modifiers: null)?.GetParameters()[2],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_52_DocumentLease_RenewAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>
            {
                Name = "DocumentLease_RenewAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = DocumentLease,
                ParametersFactory = __CreateMethodParameters_IApiHub_52,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                    "DocumentLease_RenewAsync",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    [typeof(global::Shared.Common.Entities.DocumentLease), typeof(global::System.TimeSpan)],
                    modifiers: null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)>(default((global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)), 2, 3),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.DocumentLease>(target!.DocumentLease_RenewAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_52()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>()
                {
                    Position = 0,
                    Name = "documentLease",
                    ParameterType = DocumentLease,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.DocumentLease),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)> state, global::Shared.Common.Entities.DocumentLease value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "DocumentLease_RenewAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::Shared.Common.Entities.DocumentLease), typeof(global::System.TimeSpan)],
                        modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)>, global::System.TimeSpan>()
                {
                    Position = 1,
                    Name = "ttl",
                    ParameterType = TimeSpan,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)> state, global::System.TimeSpan value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                        "DocumentLease_RenewAsync",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                        binder: null,
                        [typeof(global::Shared.Common.Entities.DocumentLease), typeof(global::System.TimeSpan)],
                        modifiers: null)?.GetParameters()[1],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_53_DocumentLease_ReleaseAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLease>, bool>
            {
                Name = "DocumentLease_ReleaseAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_53,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod(
                    "DocumentLease_ReleaseAsync",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic |
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    [typeof(global::Shared.Common.Entities.DocumentLease)],
                    modifiers: null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLease>(default, 1, 1),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLease> state) => new global::System.Threading.Tasks.ValueTask<bool>(target!.DocumentLease_ReleaseAsync(state.Arguments)),
            };
        }
    }
}
