/*
 * Describes several EggGrader query methods of the IApiHub interface to the PolyType shape model,
 * so that callers can inspect and call them through shapes. Each method shape names a
 * parameter-shape factory and builds a SmallArgumentState over a value tuple that holds one slot
 * per argument. It then calls the interface method by passing those tuple items in order. Each
 * parameter shape reads and writes its own tuple item through ref getters and setters, so the
 * shapes and the state must agree on position. Reflection objects are looked up only when their
 * factory lambdas run, by method name plus the exact list of parameter types.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text.Json.Serialization.Metadata;
    using System.Reflection;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using Shared.Common;
    using Shared.Common.Entities;
    using Shared.Common.Filters;
    using Shared.Interfaces;
    using static PolyType.SourceGenModel.SourceGenProviderUtilities;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the four parameter shapes for EggGrader_GetAllAsync(string, EggGraderFilter,
        /// string[], bool). All four carry defaults, so none is marked IsRequired. Each shape's
        /// generic state type must be the same tuple state that the matching method shape creates,
        /// or the getters and setters would not line up.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_111() => [new SourceGenParameterShape<SmallArgumentState<(string, EggGraderFilter, string[], bool)>, string>()
        {
            // Position is zero-based while tuple items start at Item1, so Position N pairs with
            // Item(N+1) and with GetParameters()[N]. default(string) is null. The reflection
            // lookup passes the full four-type signature so that an overload with other parameters
            // is not picked. If GetMethod finds nothing, the ?. operator makes the factory return
            // null instead of throwing.
            Position = 0,
            Name = "search",
            ParameterType = String,
            Kind = ParameterKind.Input,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = default(string),
            Getter = static (ref state) => state.TypedArguments.Item1,
            Setter = static (ref state, value) => state.TypedArguments.Item1 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(EggGraderFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0]
        }, new SourceGenParameterShape<SmallArgumentState<(string, EggGraderFilter, string[], bool)>, EggGraderFilter>()
        {
            // filter is a reference type whose default is null, so IsNonNullable is left unset
            // here, unlike the bool at position 3.
            Position = 1,
            Name = "filter",
            ParameterType = EggGraderFilter,
            Kind = ParameterKind.Input,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = default(EggGraderFilter),
            Getter = static (ref state) => state.TypedArguments.Item2,
            Setter = static (ref state, value) => state.TypedArguments.Item2 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(EggGraderFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1]
        }, new SourceGenParameterShape<SmallArgumentState<(string, EggGraderFilter, string[], bool)>, string[]>()
        {
            // Array_String is the provider's shape for string[]. The default supplied here is a
            // null array, not an empty one.
            Position = 2,
            Name = "includes",
            ParameterType = Array_String,
            Kind = ParameterKind.Input,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = default(string[]),
            Getter = static (ref state) => state.TypedArguments.Item3,
            Setter = static (ref state, value) => state.TypedArguments.Item3 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(EggGraderFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2]
        }, new SourceGenParameterShape<SmallArgumentState<(string, EggGraderFilter, string[], bool)>, bool>()
        {
            // bool is a value type and cannot be null, which is why IsNonNullable is set. Its
            // getter and setter use Item4, the last slot of the tuple.
            Position = 3,
            Name = "includeDeleted",
            ParameterType = Boolean,
            Kind = ParameterKind.Input,
            IsNonNullable = true,
            IsPublic = true,
            HasDefaultValue = true,
            Getter = static (ref state) => state.TypedArguments.Item4,
            Setter = static (ref state, value) => state.TypedArguments.Item4 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(EggGraderFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[3]
        }];
        /// <summary>
        /// Method shape for EggGrader_GetUpdatedSinceAsync. IsAsync is true, and the generic
        /// arguments and ReturnType name List&lt;EggGrader&gt; as the result type.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_112_EggGrader_GetUpdatedSinceAsync() => new SourceGenMethodShape<IApiHub, SmallArgumentState<(System.DateTime, string[], bool)>, List<EggGrader>>()
        {
            // ArgumentStateConstructor makes a fresh state with a default tuple, a count of 3 and
            // a mask of 1UL. In binary 1UL is 001, so only bit 0 is set, matching dateTime at
            // Position 0 as the only IsRequired parameter. MethodInvoker copies Item1 to Item3
            // into the call. The cancellationToken it receives is not passed on, because the
            // three-type signature has no slot for it.
            Name = "EggGrader_GetUpdatedSinceAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_EggGrader,
            ParametersFactory = __CreateMethodParameters_IApiHub_112,
            MethodBaseFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetUpdatedSinceAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.DateTime), typeof(string[]), typeof(bool)], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(System.DateTime, string[], bool)>(default, 3, 1UL),
            MethodInvoker = (in target, ref state, cancellationToken) => target.EggGrader_GetUpdatedSinceAsync(state.TypedArguments.Item1, state.TypedArguments.Item2, state.TypedArguments.Item3)
        };
        /// <summary>
        /// Parameter shapes for GetUpdatedSinceAsync over the (DateTime, string[], bool) tuple.
        /// Only the first of them has no default.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_112() => [new SourceGenParameterShape<SmallArgumentState<(System.DateTime, string[], bool)>, System.DateTime>()
        {
            // dateTime has no default, so it is IsRequired, and it corresponds to bit 0 of the 1UL
            // mask in the method shape's argument state. DateTime is a struct, hence
            // IsNonNullable.
            Position = 0,
            Name = "dateTime",
            ParameterType = DateTime,
            Kind = ParameterKind.Input,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.TypedArguments.Item1,
            Setter = static (ref state, value) => state.TypedArguments.Item1 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetUpdatedSinceAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[0]
        }, new SourceGenParameterShape<SmallArgumentState<(System.DateTime, string[], bool)>, string[]>()
        {
            // includes at Position 1 reads and writes Item2. It falls back to a null
            // default(string[]) when the caller omits it.
            Position = 1,
            Name = "includes",
            ParameterType = Array_String,
            Kind = ParameterKind.Input,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = default(string[]),
            Getter = static (ref state) => state.TypedArguments.Item2,
            Setter = static (ref state, value) => state.TypedArguments.Item2 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetUpdatedSinceAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[1]
        }, new SourceGenParameterShape<SmallArgumentState<(System.DateTime, string[], bool)>, bool>()
        {
            // includeDeleted is the last slot, matching Item3 and GetParameters()[2]. If the
            // parameters are reordered, this index must change together with Position.
            Position = 2,
            Name = "includeDeleted",
            ParameterType = Boolean,
            Kind = ParameterKind.Input,
            IsNonNullable = true,
            IsPublic = true,
            HasDefaultValue = true,
            Getter = static (ref state) => state.TypedArguments.Item3,
            Setter = static (ref state, value) => state.TypedArguments.Item3 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetUpdatedSinceAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[2]
        }];
        /// <summary>
        /// Method shape for EggGrader_GetPaginatedAsync, which takes five arguments and reports
        /// PaginatedResult&lt;EggGrader&gt; as its return type.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_113_EggGrader_GetPaginatedAsync() => new SourceGenMethodShape<IApiHub, SmallArgumentState<(int, int, string, EggGraderFilter, string[])>, PaginatedResult<EggGrader>>()
        {
            // The state is created with a count of 5 and a mask of 3UL. In binary 3 is 00011,
            // which sets bits 0 and 1; these match pageNumber and pageSize, the two IsRequired
            // parameters. Positions 2 to 4 (search, filter, includes) carry defaults. The invoker
            // passes Item1 to Item5 in declared order, so the tuple's element order must follow
            // the interface signature.
            Name = "EggGrader_GetPaginatedAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PaginatedResult_EggGrader,
            ParametersFactory = __CreateMethodParameters_IApiHub_113,
            MethodBaseFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(EggGraderFilter), typeof(string[])], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(int, int, string, EggGraderFilter, string[])>(default, 5, 3UL),
            MethodInvoker = (in target, ref state, cancellationToken) => target.EggGrader_GetPaginatedAsync(state.TypedArguments.Item1, state.TypedArguments.Item2, state.TypedArguments.Item3, state.TypedArguments.Item4, state.TypedArguments.Item5)
        };
        /// <summary>
        /// Five parameter shapes for GetPaginatedAsync. The order differs from GetAllAsync: search
        /// and filter sit at positions 2 and 3 here, so they use Item3 and Item4.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_113() => [new SourceGenParameterShape<SmallArgumentState<(int, int, string, EggGraderFilter, string[])>, int>()
        {
            // pageNumber is a required, non-nullable int. This shape does no range check, so any
            // int, including zero or a negative value, is passed through unchanged to the
            // interface method.
            Position = 0,
            Name = "pageNumber",
            ParameterType = Int32,
            Kind = ParameterKind.Input,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.TypedArguments.Item1,
            Setter = static (ref state, value) => state.TypedArguments.Item1 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(EggGraderFilter), typeof(string[])], null)?.GetParameters()[0]
        }, new SourceGenParameterShape<SmallArgumentState<(int, int, string, EggGraderFilter, string[])>, int>()
        {
            // pageSize mirrors pageNumber: it is required, shaped as Int32, and stored in Item2.
            Position = 1,
            Name = "pageSize",
            ParameterType = Int32,
            Kind = ParameterKind.Input,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.TypedArguments.Item2,
            Setter = static (ref state, value) => state.TypedArguments.Item2 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(EggGraderFilter), typeof(string[])], null)?.GetParameters()[1]
        }, new SourceGenParameterShape<SmallArgumentState<(int, int, string, EggGraderFilter, string[])>, string>()
        {
            // search is optional with a null default. It reuses the same String shape as the
            // search parameter of GetAllAsync.
            Position = 2,
            Name = "search",
            ParameterType = String,
            Kind = ParameterKind.Input,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = default(string),
            Getter = static (ref state) => state.TypedArguments.Item3,
            Setter = static (ref state, value) => state.TypedArguments.Item3 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(EggGraderFilter), typeof(string[])], null)?.GetParameters()[2]
        }, new SourceGenParameterShape<SmallArgumentState<(int, int, string, EggGraderFilter, string[])>, EggGraderFilter>()
        {
            // filter maps to Item4 and GetParameters()[3]. Its null default lets a caller omit it.
            Position = 3,
            Name = "filter",
            ParameterType = EggGraderFilter,
            Kind = ParameterKind.Input,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = default(EggGraderFilter),
            Getter = static (ref state) => state.TypedArguments.Item4,
            Setter = static (ref state, value) => state.TypedArguments.Item4 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(EggGraderFilter), typeof(string[])], null)?.GetParameters()[3]
        }, new SourceGenParameterShape<SmallArgumentState<(int, int, string, EggGraderFilter, string[])>, string[]>()
        {
            // includes is the last slot, matching Item5 and GetParameters()[4]. The five-type
            // array in every ReflectionInfoFactory here must stay identical to the one in
            // MethodBaseFactory, so that all the lookups resolve the same method.
            Position = 4,
            Name = "includes",
            ParameterType = Array_String,
            Kind = ParameterKind.Input,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = default(string[]),
            Getter = static (ref state) => state.TypedArguments.Item5,
            Setter = static (ref state, value) => state.TypedArguments.Item5 = value,
            ReflectionInfoFactory = static () => typeof(IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(EggGraderFilter), typeof(string[])], null)?.GetParameters()[4]
        }];
        /// <summary>
        /// Method shape for EggGrader_FindByIdAsync, which takes (Guid, string[]) and reports the
        /// single EggGrader shape as its return type.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_114_EggGrader_FindByIdAsync() => new SourceGenMethodShape<IApiHub, SmallArgumentState<(System.Guid, string[])>, EggGrader>()
        {
            // Its parameter shapes come from __CreateMethodParameters_IApiHub_114. The state holds
            // two items with mask 1UL, which sets bit 0 only. So the Guid at position 0 is the
            // required argument, and the string[] at position 1 is not required.
            Name = "EggGrader_FindByIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = EggGrader,
            ParametersFactory = __CreateMethodParameters_IApiHub_114,
            MethodBaseFactory = static () => typeof(IApiHub).GetMethod("EggGrader_FindByIdAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(System.Guid), typeof(string[])], null),
            ArgumentStateConstructor = static () => new SmallArgumentState<(System.Guid, string[])>(default, 2, 1UL),
            MethodInvoker = (in target, ref state, cancellationToken) => target.EggGrader_FindByIdAsync(state.TypedArguments.Item1, state.TypedArguments.Item2)
        };
    }
}
