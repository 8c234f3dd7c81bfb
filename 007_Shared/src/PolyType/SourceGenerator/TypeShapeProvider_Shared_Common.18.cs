/*
 * Describes how a shape provider reads, fills and calls several IApiHub methods that fetch, add
 * and update TerminalTemplate records, so arguments can be set and the member called without
 * reflection at call time. Each method shape pairs with a parameter builder. The method shape has
 * a factory that creates an empty argument state and an invoker that passes that state's fields to
 * the target in order. Each parameter shape has a getter and setter that read and write one field
 * of the same state. Field ItemN matches Position N-1 and GetParameters()[N-1], so the three views
 * must change together. Reflection runs only inside the factories that return MethodInfo or
 * ParameterInfo.
 */
namespace PolyType.SourceGenerator;

using Shared.Common;
using Shared.Common.Entities;
using Shared.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable

internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Parameter shapes for TerminalTemplate_GetLastAsync(List&lt;SerializableOrderCriterion&gt;,
    /// string[]). The argument state is a two-field tuple, with orderCriteria in Item1 and includes
    /// in Item2. Both parameters are optional, and their default is null, the default of a
    /// reference type.
    /// </summary>
    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_364()
    {
        // Array order follows Position, and each ReflectionInfoFactory uses Position as the index
        // into GetParameters(). Reordering entries without also changing Position and the tuple
        // item would pair a parameter with the wrong ParameterInfo.
        return new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
            {
                // Position 0 maps to tuple Item1. The Getter and Setter take the state by ref, so
                // the Setter writes into the state the caller holds rather than into a local copy.
                Position = 0,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                Getter = static (ref state) => state.Arg0.Item1,
                Setter = static (ref state, value) => state.Arg0.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>
            {
                // Set up like orderCriteria, but it lives in Item2 and its lookup reads
                // GetParameters()[1]. The ?. returns null, rather than throwing, when no method
                // with exactly these two parameter types is found.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref state) => state.Arg0.Item2,
                Setter = static (ref state, value) => state.Arg0.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
            },
        };
    }

    /// <summary>
    /// Method shape for TerminalTemplate_GetNextAsync(Guid currentId,
    /// List&lt;SerializableOrderCriterion&gt;, string[]), whose result type is TerminalTemplate. It
    /// uses the same three-field argument layout as TerminalTemplate_GetPreviousAsync below.
    /// </summary>
    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_365_TerminalTemplate_GetNextAsync()
    {
        // The generic arguments fix the target (IApiHub), the argument state and the result type.
        // The state tuple must match the one used by every shape in
        // __CreateMethodParameters_IApiHub_365, because the invoker and those getters and setters
        // work on the same state object. ParametersFactory is passed as a method group, so that
        // array is built only when it is invoked. ArgumentStateConstructor starts from
        // default(tuple), so an unfilled state is (Guid.Empty, null, null).
        return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.TerminalTemplate>
        {
            // The method name is repeated as a literal in Name, MethodBaseFactory, the invoker and
            // every ReflectionInfoFactory of the matching parameter builder, so a rename must
            // change all of them.
            Name = "TerminalTemplate_GetNextAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = TerminalTemplate,
            ParametersFactory = __CreateMethodParameters_IApiHub_365,
            MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>(default((global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])), 3, 1),
            MethodInvoker = static (ref target, ref state) => target.TerminalTemplate_GetNextAsync(state.Arg0.Item1, state.Arg0.Item2, state.Arg0.Item3),
        };
    }

    /// <summary>
    /// Parameter shapes for GetNextAsync. currentId is required and has no default, while the two
    /// trailing parameters are optional with null defaults. The order matches the Guid-first tuple.
    /// </summary>
    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_365()
    {
        // Three entries, one per tuple field: Positions 0, 1 and 2 map to Item1, Item2 and Item3.
        return new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Guid>
            {
                // currentId is a Guid, a value type, so it is marked required and non-nullable. If
                // it is left unset, it keeps Guid.Empty from the default tuple rather than
                // becoming null.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arg0.Item1,
                Setter = static (ref state, value) => state.Arg0.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
            {
                // Same settings as orderCriteria in the GetLastAsync builder, but here it sits at
                // Position 1 and Item2 because currentId takes Item1. Its GetParameters()[1] index
                // moves with it.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                Getter = static (ref state) => state.Arg0.Item2,
                Setter = static (ref state, value) => state.Arg0.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>
            {
                // includes is the last field, Item3 at Position 2. A caller that fills only
                // currentId ends up invoking the method as (id, null, null).
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref state) => state.Arg0.Item3,
                Setter = static (ref state, value) => state.Arg0.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[2],
            },
        };
    }

    /// <summary>
    /// Method shape for TerminalTemplate_GetPreviousAsync. Apart from the method name in Name, the
    /// reflection lookup and the invoker call, it matches the GetNextAsync shape field for field,
    /// including the argument tuple and the TerminalTemplate result.
    /// </summary>
    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_366_TerminalTemplate_GetPreviousAsync()
    {
        // Uses the same generic arguments as the GetNextAsync shape, so the two states have the
        // same layout. Each shape still creates its own state through its own
        // ArgumentStateConstructor.
        return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.TerminalTemplate>
        {
            // MethodInvoker passes state.Arg0.Item1, Item2 and Item3 in that order to
            // target.TerminalTemplate_GetPreviousAsync and returns what that call returns.
            Name = "TerminalTemplate_GetPreviousAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = TerminalTemplate,
            ParametersFactory = __CreateMethodParameters_IApiHub_366,
            MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>(default((global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])), 3, 1),
            MethodInvoker = static (ref target, ref state) => target.TerminalTemplate_GetPreviousAsync(state.Arg0.Item1, state.Arg0.Item2, state.Arg0.Item3),
        };
    }

    /// <summary>
    /// Parameter shapes for GetPreviousAsync. They are built apart from the GetNextAsync ones even
    /// though the layout is the same, so that each ReflectionInfoFactory resolves the parameters of
    /// its own method.
    /// </summary>
    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_366()
    {
        // Entry k uses Position k, tuple Item(k+1) and GetParameters()[k]; these three must agree
        // for every entry.
        return new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Guid>
            {
                // Required Guid in Item1. The reflection factory resolves GetPreviousAsync by the
                // exact type list (Guid, List<SerializableOrderCriterion>, string[]), so an
                // overload with other parameter types is not picked.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arg0.Item1,
                Setter = static (ref state, value) => state.Arg0.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>>
            {
                // Optional ordering list in Item2. HasDefaultValue together with DefaultValue =
                // default marks it as omittable with a null default.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>),
                Getter = static (ref state) => state.Arg0.Item2,
                Setter = static (ref state, value) => state.Arg0.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>
            {
                // Optional string array in Item3, also null by default. It is the last entry, so
                // the array length of three matches the tuple arity.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref state) => state.Arg0.Item3,
                Setter = static (ref state, value) => state.Arg0.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, null)?.GetParameters()[2],
            },
        };
    }

    /// <summary>
    /// Method shape for TerminalTemplate_AddAsync, which takes one TerminalTemplate and has a Guid
    /// result. With a single argument the state wraps the value directly rather than a tuple, so
    /// Arg0 is the TerminalTemplate itself.
    /// </summary>
    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_367_TerminalTemplate_AddAsync()
    {
        // The result type here is Guid, unlike the GetNext and GetPrevious shapes whose result is
        // TerminalTemplate. ReturnType refers to the provider's Guid shape to match.
        return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>, global::System.Guid>
        {
            // ArgumentStateConstructor starts Arg0 at default(TerminalTemplate). MethodInvoker
            // passes Arg0 as the only argument, so the value must be set through the parameter's
            // Setter before invoking, as its shape marks it required.
            Name = "TerminalTemplate_AddAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Guid,
            ParametersFactory = __CreateMethodParameters_IApiHub_367,
            MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::Shared.Common.Entities.TerminalTemplate) }, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>(default(global::Shared.Common.Entities.TerminalTemplate), 1, 1),
            MethodInvoker = static (ref target, ref state) => target.TerminalTemplate_AddAsync(state.Arg0),
        };
    }

    /// <summary>
    /// Single parameter shape for AddAsync. The Getter and Setter read and write state.Arg0
    /// directly, since the state holds one value rather than a tuple.
    /// </summary>
    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_367()
    {
        // One entry, so Position 0 and GetParameters()[0] are the only indexes used.
        return new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>, global::Shared.Common.Entities.TerminalTemplate>
            {
                // terminalTemplate is required and non-nullable, and HasDefaultValue is left
                // unset, unlike the optional parameters above. The reflection lookup matches
                // AddAsync by its single TerminalTemplate parameter type.
                Position = 0,
                Name = "terminalTemplate",
                ParameterType = TerminalTemplate,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.TerminalTemplate),
                Getter = static (ref state) => state.Arg0,
                Setter = static (ref state, value) => state.Arg0 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::Shared.Common.Entities.TerminalTemplate) }, null)?.GetParameters()[0],
            },
        };
    }

    /// <summary>
    /// Method shape for TerminalTemplate_UpdateAsync. Its layout is the same as AddAsync (one
    /// TerminalTemplate in, Guid out); only the method name differs, in Name, the reflection lookup
    /// and the invoker.
    /// </summary>
    private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_368_TerminalTemplate_UpdateAsync()
    {
        // AddAsync and UpdateAsync share this state type, so their getters and setters have the
        // same form. Each still has its own parameter builder, so here ParameterInfo comes from
        // UpdateAsync through __CreateMethodParameters_IApiHub_368.
        return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>, global::System.Guid>
        {
            // Name, MethodBaseFactory and MethodInvoker all refer to UpdateAsync. If one of them
            // named AddAsync instead, the reflection data and the invoked member would describe
            // different methods.
            Name = "TerminalTemplate_UpdateAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Guid,
            ParametersFactory = __CreateMethodParameters_IApiHub_368,
            MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::Shared.Common.Entities.TerminalTemplate) }, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>(default(global::Shared.Common.Entities.TerminalTemplate), 1, 1),
            MethodInvoker = static (ref target, ref state) => target.TerminalTemplate_UpdateAsync(state.Arg0),
        };
    }

    /// <summary>
    /// Parameter shape for UpdateAsync's single TerminalTemplate argument, which is stored directly
    /// in Arg0.
    /// </summary>
    private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_368()
    {
        // As with AddAsync, the single entry sits at Position 0 and maps to GetParameters()[0].
        return new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>, global::Shared.Common.Entities.TerminalTemplate>
            {
                // Required, non-nullable terminalTemplate. Because of the ?. before
                // GetParameters(), ReflectionInfoFactory returns null when IApiHub has no
                // UpdateAsync taking exactly one TerminalTemplate.
                Position = 0,
                Name = "terminalTemplate",
                ParameterType = TerminalTemplate,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.TerminalTemplate),
                Getter = static (ref state) => state.Arg0,
                Setter = static (ref state, value) => state.Arg0 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::Shared.Common.Entities.TerminalTemplate) }, null)?.GetParameters()[0],
            },
        };
    }
}
