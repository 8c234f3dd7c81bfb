/*
 * Describes a group of IApiHub methods that deal with TerminalTemplate, so they can be called from
 * metadata. Each method shape holds its name, the shapes of its declaring and return types, a
 * parameter factory, a reflection lookup, a constructor for its argument state and an invoker. A
 * caller builds a fresh argument state, fills it through each parameter shape's Setter, which also
 * marks that position as set, and then runs MethodInvoker. MethodInvoker reads the tuple items in
 * order and calls the interface method on the target. A parameter's Position, its tuple item, its
 * MarkArgumentSet index and its GetParameters index all name the same argument, so they must stay
 * in step.
 */
namespace PolyType.SourceGenerator
{
    using PolyType.Abstractions;
    using PolyType.ReflectionProvider;
    using PolyType.SourceGenModel;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the three parameter shapes of TerminalTemplate_GetUpdatedSinceAsync over a
        /// SmallArgumentState whose tuple is (DateTime, string[], bool). Position 0 maps to Item1,
        /// MarkArgumentSet(0) and GetParameters()[0], and the same pattern holds for positions 1
        /// and 2. If any one of these numbers is reordered without the others, a value is bound to
        /// the wrong argument.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_360()
        {
            // A new array and new shape objects are made on every call, and nothing is cached
            // here, so callers that want reuse must keep the result themselves.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.DateTime>
                {
                    // dateTime has no default, so it is the only one of the three that is flagged
                    // IsRequired. Because it is a value type it is also IsNonNullable. The Setter
                    // takes state by ref, so the write and the set-mark land in the caller's own
                    // state rather than in a copy. ReflectionInfoFactory finds the method by its
                    // name and its exact type list, so only the (DateTime, string[], bool)
                    // overload matches. The ?. yields null instead of throwing when no method
                    // matches.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean), }, modifiers: null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.String[]>
                {
                    // includes defaults to null, so it is optional. As an array it is a reference
                    // type, which is why IsNonNullable is not set.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean), }, modifiers: null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.Boolean>
                {
                    // includeDeleted is optional through HasDefaultValue, yet as a bool it is
                    // still IsNonNullable. Unlike the array and string shapes in this file, no
                    // DefaultValue is assigned to it here.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean), }, modifiers: null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Builds the shape for TerminalTemplate_GetPaginatedAsync, which takes four arguments: two
        /// required ints followed by an optional search string and an optional includes array.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_361_TerminalTemplate_GetPaginatedAsync()
        {
            // The type arguments are the target interface, the argument state over an (int, int,
            // string, string[]) tuple, and the result type PaginatedResult<TerminalTemplate>.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>
            {
                // The Name string and the string used in MethodBaseFactory must agree, or
                // reflection finds a different method or none at all. ParametersFactory is handed
                // over as a method group, so the parameter array is built only when a shape
                // consumer asks for it. In the state constructor (default, 4, 3), default gives
                // zero and null items, 4 is the parameter count, and 3 matches the required
                // positions read as bits: pageNumber gives 1 and pageSize gives 2. MethodInvoker
                // passes Item1 to Item4 in order; the ! only silences the null warning.
                Name = "TerminalTemplate_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.PaginatedResult_TerminalTemplate,
                ParametersFactory = __CreateMethodParameters_IApiHub_361,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]), }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>(default, 4, 3),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>(target!.TerminalTemplate_GetPaginatedAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4)),
            };
        }

        /// <summary>
        /// Makes the four parameter shapes for TerminalTemplate_GetPaginatedAsync, one for each
        /// tuple item of the argument state.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_361()
        {
            // The array order follows Position, 0 through 3, which is the order of the interface
            // method's parameters.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.Int32>
                {
                    // pageNumber and pageSize are the two required parameters, which is why they
                    // account for bits 0 and 1 in the state constructor's value 3. No range check
                    // happens here, so zero or negative ints are passed through unchanged.
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = this.Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]), }, modifiers: null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.Int32>
                {
                    // pageSize is at position 1, so it is written to Item2 and marked with
                    // MarkArgumentSet(1). Tuple items count from 1, while positions count from 0.
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = this.Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]), }, modifiers: null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.String>
                {
                    // search is an optional string that defaults to null. Leaving it unset lets
                    // the invoker pass the default tuple value, which is null.
                    Position = 2,
                    Name = "search",
                    ParameterType = this.String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]), }, modifiers: null)?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.String[]>
                {
                    // includes is at position 3, so it maps to Item4, MarkArgumentSet(3) and
                    // GetParameters()[3]. This last slot is where an off-by-one mistake would show
                    // first.
                    Position = 3,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[]), }, modifiers: null)?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// Builds the shape for TerminalTemplate_FindByIdAsync, which returns a single
        /// TerminalTemplate looked up by a Guid id.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_362_TerminalTemplate_FindByIdAsync()
        {
            // The argument state holds a (Guid, string[]) tuple, and the return shape is
            // this.TerminalTemplate rather than a paginated result.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.String[])>, global::Shared.Common.Entities.TerminalTemplate>
            {
                // The state is constructed with (default, 2, 1): there are two parameters and only
                // id is required, which is bit 0 and gives 1. The default tuple starts with
                // Guid.Empty and null until the Setters fill it.
                Name = "TerminalTemplate_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.TerminalTemplate,
                ParametersFactory = __CreateMethodParameters_IApiHub_362,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]), }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default, 2, 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target!.TerminalTemplate_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }

        /// <summary>
        /// Makes the two parameter shapes for TerminalTemplate_FindByIdAsync: a required Guid
        /// followed by an optional includes array.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_362()
        {
            // Position 0 is id and position 1 is includes, matching the order of the type list
            // passed to GetMethod.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    // id is required and IsNonNullable because Guid is a value type. Its Setter
                    // writes Item1 and marks position 0 as set.
                    Position = 0,
                    Name = "id",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]), }, modifiers: null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
                {
                    // includes defaults to null and is not required, so a call can leave Item2
                    // unset.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]), }, modifiers: null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Builds the shape for TerminalTemplate_GetFirstAsync, whose argument state holds a list
        /// of order criteria and an includes array. In the state constructor (default, 2, 0), the 0
        /// matches that neither parameter is required. As a result, a call with no Setter used
        /// invokes the method with both arguments null.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_363_TerminalTemplate_GetFirstAsync()
        {
            // The tuple is (List<SerializableOrderCriterion>, string[]), and the result is a
            // single TerminalTemplate.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.TerminalTemplate>
            {
                // MethodBaseFactory and the ReflectionInfoFactory lambdas below use the same name
                // and type list, so renaming or retyping the interface method means editing each
                // of them.
                Name = "TerminalTemplate_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.TerminalTemplate,
                ParametersFactory = __CreateMethodParameters_IApiHub_363,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetFirstAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]), }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>(default, 2, 0),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target!.TerminalTemplate_GetFirstAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }

        /// <summary>
        /// Makes the two optional parameter shapes for TerminalTemplate_GetFirstAsync. Both are
        /// reference types that default to null.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_363()
        {
            // orderCriteria is at position 0 and includes is at position 1, mirroring Item1 and
            // Item2 of the argument tuple.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
                {
                    // orderCriteria is optional with a null default, and its Setter marks position
                    // 0 as set. Neither IsRequired nor IsNonNullable is flagged, because a List is
                    // a reference type.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetFirstAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]), }, modifiers: null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>
                {
                    // includes is at position 1 and follows the same mapping as in the other
                    // methods: Item2, MarkArgumentSet(1) and GetParameters()[1].
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetFirstAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]), }, modifiers: null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Builds the shape for TerminalTemplate_GetLastAsync, which has the same argument tuple,
        /// return type and state constructor values as GetFirstAsync. Its type list in
        /// MethodBaseFactory matches GetFirstAsync's exactly, so only the name string tells the two
        /// lookups apart.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_364_TerminalTemplate_GetLastAsync()
        {
            // The tuple is (List<SerializableOrderCriterion>, string[]), and the result is a
            // single TerminalTemplate, the same as for GetFirstAsync.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.TerminalTemplate>
            {
                // Its parameters come from __CreateMethodParameters_IApiHub_364, and MethodInvoker
                // calls TerminalTemplate_GetLastAsync with Item1 and Item2. The (default, 2, 0)
                // state means neither argument must be set before the call is invoked.
                Name = "TerminalTemplate_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.TerminalTemplate,
                ParametersFactory = __CreateMethodParameters_IApiHub_364,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, binder: null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]), }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>(default, 2, 0),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target!.TerminalTemplate_GetLastAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }
    }
}
