/*
 * Builds PolyType shape objects for several asynchronous EggProducerSite operations on the IApiHub
 * interface. Each method shape pairs a SmallArgumentState, which wraps a value tuple of the
 * arguments, with an array of parameter shapes. Each parameter's getter and setter touch the tuple
 * element at that parameter's position. A caller creates an empty state with
 * ArgumentStateConstructor, fills it through the setters, then hands it to MethodInvoker, which
 * unpacks the tuple and calls the interface method on a target. The reflection factories recover
 * the matching MethodInfo or ParameterInfo by member name plus an exact parameter type list.
 */
namespace PolyType.SourceGenerator
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::System.Collections.Generic;
    using global::Shared.Common;
    using global::Shared.Common.Entities;
    using global::Shared.Interfaces;

    /// <summary>
    /// A generated type shape provider implementation.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes the three parameters of EggProducerSite_GetUpdatedSinceAsync(DateTime,
        /// string[], bool), stored in the tuple as Item1, Item2 and Item3. Only dateTime is marked
        /// required; includes and includeDeleted both report a default value, so a caller may leave
        /// them unset.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_129()
        {
            // Array order must equal Position order, because each entry's getter, setter and
            // GetParameters() index all use that same slot. Reordering entries without changing
            // those would pair a parameter name with the wrong tuple element.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(DateTime dateTime, string[] includes, bool includeDeleted)>, DateTime>
                {
                    // This type argument names all three tuple elements, while the next two
                    // entries name only some of them. Tuple element names are erased at compile
                    // time, so all three entries share one SmallArgumentState type and can act on
                    // the same state instance.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (static (in SmallArgumentState<(DateTime, string[], bool) > scope) => scope.Value.Item1),
                    Setter = (static (ref SmallArgumentState<(DateTime, string[], bool) > scope, DateTime value) => scope.Value.Item1 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.DateTime), typeof(string[]), typeof(bool)}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(DateTime, string[] includes, bool includeDeleted)>, string[]>
                {
                    // The default is default(string[]), which is null, so an omitted includes
                    // argument reaches the interface method as null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = (static (in SmallArgumentState<(DateTime, string[], bool) > scope) => scope.Value.Item2),
                    Setter = (static (ref SmallArgumentState<(DateTime, string[], bool) > scope, string[] value) => scope.Value.Item2 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.DateTime), typeof(string[]), typeof(bool)}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(DateTime, string[] includes, bool includeDeleted)>, bool>
                {
                    // This is a non-nullable bool held in a tuple field, so a zeroed state reads
                    // false here until the setter writes a value.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = (static (in SmallArgumentState<(DateTime, string[], bool) > scope) => scope.Value.Item3),
                    Setter = (static (ref SmallArgumentState<(DateTime, string[], bool) > scope, bool value) => scope.Value.Item3 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.DateTime), typeof(string[]), typeof(bool)}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Shape for EggProducerSite_GetFirstAsync(List&lt;SerializableOrderCriterion&gt;,
        /// string[]), which yields one EggProducerSite. Its parameters come from
        /// __CreateMethodParameters_IApiHub_130, whose tuple layout must stay identical to the one
        /// in this shape's type arguments.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_130_EggProducerSite_GetFirstAsync()
        {
            // The type arguments are the declaring interface, the argument-state type and the
            // result type. The invoker's ValueTask<EggProducerSite?> shows the awaited result may
            // be null, while ReturnType still names the entity shape.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(List<SerializableOrderCriterion> orderCriteria, string[] includes)>, EggProducerSite>
            {
                // This string must match the interface member. MethodBaseFactory and the parameter
                // factories look the method up by this same name; if no member with the listed
                // types is found, GetMethod returns null and the ?. in the parameter factories
                // yields a null ParameterInfo.
                Name = "EggProducerSite_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_130,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[])),
                ArgumentStateConstructor = static () => new SmallArgumentState<(List<SerializableOrderCriterion> orderCriteria, string[] includes)>(new(default, default), 2, 0),
                MethodInvoker = static async global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.EggProducerSite?> (target, scope, cancellationToken) =>
                {
                    // ArgumentStateConstructor above starts with both tuple fields at default, a
                    // count of 2 and a mask of 0. The mask has no bits set, matching the fact that
                    // neither parameter shape is marked required. If nothing is set, both
                    // arguments arrive here as null.
                    var arg = scope.Value;
                    // Only the two tuple fields are passed, in the interface's parameter order;
                    // cancellationToken is not part of this call.
                    return await target.EggProducerSite_GetFirstAsync(arg.orderCriteria, arg.includes);
                },
            };
        }

        /// <summary>
        /// Parameter shapes for EggProducerSite_GetFirstAsync. Both are optional with null
        /// defaults, so a state built by the matching ArgumentStateConstructor can be invoked
        /// without calling any setter.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_130()
        {
            // Entries follow Position 0 and 1, which must line up with Item1 and Item2 and with
            // GetParameters()[0] and [1].
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(List<SerializableOrderCriterion> orderCriteria, string[] includes)>, List<SerializableOrderCriterion>>
                {
                    // orderCriteria takes its shape from this.List_SerializableOrderCriterion. It
                    // is not marked non-nullable, so null is accepted and is also its declared
                    // default.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<SerializableOrderCriterion>),
                    Getter = (static (in SmallArgumentState<(List<SerializableOrderCriterion>, string[]) > scope) => scope.Value.Item1),
                    Setter = (static (ref SmallArgumentState<(List<SerializableOrderCriterion>, string[]) > scope, List<SerializableOrderCriterion> value) => scope.Value.Item1 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(List<SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                {
                    // includes is a string array in the tuple's second slot, optional and null by
                    // default, defined the same way as in the other methods here.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = (static (in SmallArgumentState<(List<SerializableOrderCriterion>, string[]) > scope) => scope.Value.Item2),
                    Setter = (static (ref SmallArgumentState<(List<SerializableOrderCriterion>, string[]) > scope, string[] value) => scope.Value.Item2 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Shape for EggProducerSite_GetLastAsync. Its layout is the same as the GetFirstAsync
        /// shape, and it differs only in the member name used for invocation and reflection lookup
        /// and in taking its parameters from __CreateMethodParameters_IApiHub_131.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_131_EggProducerSite_GetLastAsync()
        {
            // This is the same argument-state type as GetFirstAsync. The separate parameter
            // factory is what keeps each parameter's reflection info tied to GetLastAsync rather
            // than GetFirstAsync.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(List<SerializableOrderCriterion> orderCriteria, string[] includes)>, EggProducerSite>
            {
                // If this string changes without the matching strings in MethodBaseFactory and
                // __CreateMethodParameters_IApiHub_131, the shape would report one name while
                // reflecting on another.
                Name = "EggProducerSite_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_131,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[])),
                ArgumentStateConstructor = static () => new SmallArgumentState<(List<SerializableOrderCriterion> orderCriteria, string[] includes)>(new(default, default), 2, 0),
                MethodInvoker = static async global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.EggProducerSite?> (target, scope, cancellationToken) =>
                {
                    // Reads the tuple out of the argument state. Fields that were never set still
                    // hold their defaults, which are both null for this signature.
                    var arg = scope.Value;
                    // Awaits the interface call, so the invoker's ValueTask completes with the
                    // site, or with null, as the target returns it.
                    return await target.EggProducerSite_GetLastAsync(arg.orderCriteria, arg.includes);
                },
            };
        }

        /// <summary>
        /// Parameter shapes for EggProducerSite_GetLastAsync. The layout copies GetFirstAsync, but
        /// every ReflectionInfoFactory names EggProducerSite_GetLastAsync.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_131()
        {
            // Two entries, at positions 0 and 1, matching the count of 2 passed to the
            // argument-state constructor of the GetLastAsync shape.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(List<SerializableOrderCriterion> orderCriteria, string[] includes)>, List<SerializableOrderCriterion>>
                {
                    // The getter and setter use Item1. The setter takes the state by ref so the
                    // write lands in the caller's state rather than in a copy.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<SerializableOrderCriterion>),
                    Getter = (static (in SmallArgumentState<(List<SerializableOrderCriterion>, string[]) > scope) => scope.Value.Item1),
                    Setter = (static (ref SmallArgumentState<(List<SerializableOrderCriterion>, string[]) > scope, List<SerializableOrderCriterion> value) => scope.Value.Item1 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(List<SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                {
                    // The lookup's type array, List<SerializableOrderCriterion> then string[],
                    // picks this overload even if other members share the name. Because ?. guards
                    // the whole GetParameters()[1] chain, a failed lookup gives null instead of
                    // throwing.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = (static (in SmallArgumentState<(List<SerializableOrderCriterion>, string[]) > scope) => scope.Value.Item2),
                    Setter = (static (ref SmallArgumentState<(List<SerializableOrderCriterion>, string[]) > scope, string[] value) => scope.Value.Item2 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Shape for EggProducerSite_GetNextAsync(Guid, List&lt;SerializableOrderCriterion&gt;,
        /// string[]), which puts a currentId Guid ahead of the ordering and include arguments.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_132_EggProducerSite_GetNextAsync()
        {
            // The first tuple element is a Guid value type, so an unset currentId reads as
            // Guid.Empty rather than null.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)>, EggProducerSite>
            {
                // Lookup by this name uses the type list Guid, List<SerializableOrderCriterion>,
                // string[]. A same-named member with other parameter types would not be chosen.
                Name = "EggProducerSite_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_132,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[])),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)>(new(default, default, default), 3, (1U << 0)),
                MethodInvoker = static async global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.EggProducerSite?> (target, scope, cancellationToken) =>
                {
                    // ArgumentStateConstructor above passes a count of 3 and a mask of 1U << 0,
                    // which is binary 001. That sets only the bit for position 0, matching
                    // currentId as the sole parameter marked IsRequired. Positions 1 and 2 (bit
                    // values 2 and 4) stay clear, because those parameters are optional.
                    var arg = scope.Value;
                    // Arguments are read by tuple element name and passed in interface order:
                    // currentId, orderCriteria, includes.
                    return await target.EggProducerSite_GetNextAsync(arg.currentId, arg.orderCriteria, arg.includes);
                },
            };
        }

        /// <summary>
        /// Parameter shapes for GetNextAsync. The first is required and non-nullable; the other two
        /// are optional with null defaults.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_132()
        {
            // The slots here are Item1, Item2 and Item3 in array order. Adding a parameter means
            // extending the tuple, the count, the mask and this array together.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Guid>
                {
                    // Marked required with no default value; this is the parameter whose bit is
                    // set in the argument state's mask.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (static (in SmallArgumentState<(global::System.Guid, List<SerializableOrderCriterion>, string[]) > scope) => scope.Value.Item1),
                    Setter = (static (ref SmallArgumentState<(global::System.Guid, List<SerializableOrderCriterion>, string[]) > scope, global::System.Guid value) => scope.Value.Item1 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)>, List<SerializableOrderCriterion>>
                {
                    // This is the same optional orderCriteria definition as in the two-parameter
                    // methods, moved to tuple slot Item2 because currentId now occupies Item1.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<SerializableOrderCriterion>),
                    Getter = (static (in SmallArgumentState<(global::System.Guid, List<SerializableOrderCriterion>, string[]) > scope) => scope.Value.Item2),
                    Setter = (static (ref SmallArgumentState<(global::System.Guid, List<SerializableOrderCriterion>, string[]) > scope, List<SerializableOrderCriterion> value) => scope.Value.Item2 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                {
                    // includes sits last, at position 2 and tuple Item3, and its
                    // ReflectionInfoFactory reads GetParameters()[2].
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = (static (in SmallArgumentState<(global::System.Guid, List<SerializableOrderCriterion>, string[]) > scope) => scope.Value.Item3),
                    Setter = (static (ref SmallArgumentState<(global::System.Guid, List<SerializableOrderCriterion>, string[]) > scope, string[] value) => scope.Value.Item3 = value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Shape for EggProducerSite_GetPreviousAsync. It has the same signature, argument-state
        /// type, count and required mask as GetNextAsync, and draws its parameters from
        /// __CreateMethodParameters_IApiHub_133.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_133_EggProducerSite_GetPreviousAsync()
        {
            // These generic arguments repeat the Guid-first tuple. They must stay in step with the
            // state type used by that parameter factory, so its getters and setters act on the
            // state this shape creates.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)>, EggProducerSite>
            {
                // This name drives both the MethodBaseFactory lookup and the call target below, so
                // all three must change together.
                Name = "EggProducerSite_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_133,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("EggProducerSite_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] {typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>), typeof(string[])}, default(global::System.Reflection.ParameterModifier[])),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)>(new(default, default, default), 3, (1U << 0)),
                MethodInvoker = static async global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.EggProducerSite?> (target, scope, cancellationToken) =>
                {
                    // The tuple is copied out of the state; a currentId that was never set arrives
                    // as Guid.Empty.
                    var arg = scope.Value;
                    // Passes the three tuple fields in interface order and awaits the result,
                    // which may be null.
                    return await target.EggProducerSite_GetPreviousAsync(arg.currentId, arg.orderCriteria, arg.includes);
                },
            };
        }
    }
}
