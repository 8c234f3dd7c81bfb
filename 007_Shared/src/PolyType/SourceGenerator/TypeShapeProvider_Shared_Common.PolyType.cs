/*
 * Describes five customer operations of IApiHub, plus the parameter list of one more, as PolyType
 * method and parameter shapes, so a caller can fill in arguments one at a time and then call the
 * interface method directly. Each method shape names its parameter factory through
 * ParametersFactory. The parameter shapes read and write their own slot of a SmallArgumentState
 * through static getter and setter lambdas. The flow is: ArgumentStateConstructor makes a state
 * holding default values, the parameter setters fill it, and MethodInvoker passes its slots plus a
 * cancellation token to the target. Reflection runs only inside the MethodBaseFactory and
 * ReflectionInfoFactory delegates, not when the shapes are built.
 */
#pragma warning disable CS0618 // Suppress 'Obsolete' warnings for type shape types.
using System.Collections.Immutable;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the two parameter shapes for the method whose reflection lookup is
        /// Customer_GetLastAsync(List&lt;SerializableOrderCriterion&gt;, string[]). Its state is a
        /// two-slot ValueTuple, with orderCriteria in Item1 and includes in Item2. The Position
        /// value, the tuple slot each getter and setter touches, and the index given to
        /// GetParameters must all agree, so reordering one entry means changing all three.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_41() => [
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>>()
                    {
                        // orderCriteria is optional: HasDefaultValue is set and the default is
                        // default(List<...>), which is null, so a state whose setter is never
                        // called keeps null here. The getter casts Item1 back to the list type.
                        // The null-forgiving mark only quiets the nullable checker and does not
                        // stop a null from passing through.
                        Position = 0,
                        Name = "orderCriteria",
                        ParameterType = List_SerializableOrderCriterion,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(global::System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>),
                        Getter = static (ref state) => (System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>)state.Arguments.Item1!,
                        Setter = static (ref state, value) => state.Arguments.Item1 = value,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null)?.GetParameters()[0],
                    },
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, string[]?>()
                    {
                        // includes follows the same pattern at Position 1 in Item2 and again
                        // defaults to null. The lookup lists typeof(string[]) even though the
                        // parameter is declared string[]?, because nullable reference annotations
                        // do not change the runtime type that GetMethod matches against.
                        Position = 1,
                        Name = "includes",
                        ParameterType = Array_String,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(string[]),
                        Getter = static (ref state) => (string?[]?)state.Arguments.Item2!,
                        Setter = static (ref state, value) => state.Arguments.Item2 = value,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null)?.GetParameters()[1],
                    },
                ];

        /// <summary>
        /// Shape for Customer_GetNextAsync. The generic arguments fix the target interface, the
        /// argument state (a Guid, an order list and an includes array in one ValueTuple) and
        /// Customer? as the result type. This state type must be the same one used by the parameter
        /// shapes from __CreateMethodParameters_IApiHub_42, or their getter and setter lambdas
        /// would not fit the state this shape creates.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_42_Customer_GetNextAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, global::Shared.Common.Entities.Customer?>()
                {
                    // Customer, Guid and IApiHub are used here as values, so they name members of
                    // this provider holding shapes rather than the CLR types; that is why the
                    // types themselves are written with their namespaces. MethodBaseFactory looks
                    // the method up by name and by the exact (Guid, List, string[]) signature, and
                    // yields null if nothing matches. ArgumentStateConstructor starts from a
                    // default tuple, so currentId begins as Guid.Empty and the two optional slots
                    // as null; the 3 matches the three tuple slots. MethodInvoker forwards Item1
                    // to Item3 in order and appends ct.
                    Name = "Customer_GetNextAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = IApiHub,
                    ReturnType = Customer,
                    ParametersFactory = __CreateMethodParameters_IApiHub_42,
                    MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Guid), typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>(default(global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>)!, 3, 1UL),
                    MethodInvoker = static (ref state, target, ct) => target.Customer_GetNextAsync(state.Arguments.Item1, state.Arguments.Item2!, state.Arguments.Item3, ct),
                };

        /// <summary>
        /// Parameter shapes for Customer_GetNextAsync in declaration order: currentId in Item1,
        /// orderCriteria in Item2 and includes in Item3. Each ReflectionInfoFactory repeats the
        /// full method lookup and then indexes GetParameters with the same position. The ?. makes
        /// it yield null instead of throwing when the method is not found.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_42() => [
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, global::System.Guid>()
                    {
                        // currentId is the only parameter in this list marked IsRequired and
                        // IsNonNullable and given no default. If its setter is never called, the
                        // state still holds Guid.Empty from the default tuple.
                        Position = 0,
                        Name = "currentId",
                        ParameterType = Guid,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsRequired = true,
                        IsNonNullable = true,
                        IsPublic = true,
                        Getter = static (ref state) => (System.Guid)state.Arguments.Item1!,
                        Setter = static (ref state, value) => state.Arguments.Item1 = value,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Guid), typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null)?.GetParameters()[0],
                    },
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>>()
                    {
                        // orderCriteria has the same optional null default as in the previous
                        // list, but it now sits at Position 1 in Item2 because the Guid occupies
                        // Item1. The getter, the setter and the GetParameters index all shift by
                        // one to match.
                        Position = 1,
                        Name = "orderCriteria",
                        ParameterType = List_SerializableOrderCriterion,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(global::System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>),
                        Getter = static (ref state) => (System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>)state.Arguments.Item2!,
                        Setter = static (ref state, value) => state.Arguments.Item2 = value,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Guid), typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null)?.GetParameters()[1],
                    },
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, string[]?>()
                    {
                        // includes moves to Position 2 and Item3. GetParameters()[2] must keep
                        // pointing at the third declared parameter of the (Guid, List, string[])
                        // overload.
                        Position = 2,
                        Name = "includes",
                        ParameterType = Array_String,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(string[]),
                        Getter = static (ref state) => (string?[]?)state.Arguments.Item3!,
                        Setter = static (ref state, value) => state.Arguments.Item3 = value,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Guid), typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null)?.GetParameters()[2],
                    },
                ];

        /// <summary>
        /// Shape for Customer_GetPreviousAsync. It has the same argument state, result type and
        /// parameter layout as Customer_GetNextAsync. It differs only in the method name used for
        /// lookup and invocation and in its parameter factory, __CreateMethodParameters_IApiHub_43.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_43_Customer_GetPreviousAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, global::Shared.Common.Entities.Customer?>()
                {
                    // Name, the reflection lookup string and the MethodInvoker call must all refer
                    // to the same interface member. As with the previous method, the invoker
                    // passes currentId, orderCriteria and includes by position and then ct.
                    Name = "Customer_GetPreviousAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = IApiHub,
                    ReturnType = Customer,
                    ParametersFactory = __CreateMethodParameters_IApiHub_43,
                    MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Guid), typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>(default(global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>)!, 3, 1UL),
                    MethodInvoker = static (ref state, target, ct) => target.Customer_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2!, state.Arguments.Item3, ct),
                };

        /// <summary>
        /// Parameter shapes for Customer_GetPreviousAsync. The entries repeat those of
        /// __CreateMethodParameters_IApiHub_42 except that every ReflectionInfoFactory looks up
        /// Customer_GetPreviousAsync. A signature change to either interface method must therefore
        /// be mirrored in both lists.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_43() => [
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, global::System.Guid>()
                    {
                        // Required, non-nullable currentId in Item1, the only parameter of this
                        // list without a default. Its reflection info is parameter 0 of the
                        // Customer_GetPreviousAsync(Guid, List, string[]) overload.
                        Position = 0,
                        Name = "currentId",
                        ParameterType = Guid,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsRequired = true,
                        IsNonNullable = true,
                        IsPublic = true,
                        Getter = static (ref state) => (System.Guid)state.Arguments.Item1!,
                        Setter = static (ref state, value) => state.Arguments.Item1 = value,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Guid), typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null)?.GetParameters()[0],
                    },
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>>()
                    {
                        // Optional order list in Item2 with a null default. The getter casts from
                        // the tuple's field type to the parameter's declared type, which here is
                        // the same List type.
                        Position = 1,
                        Name = "orderCriteria",
                        ParameterType = List_SerializableOrderCriterion,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(global::System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>),
                        Getter = static (ref state) => (System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>)state.Arguments.Item2!,
                        Setter = static (ref state, value) => state.Arguments.Item2 = value,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Guid), typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null)?.GetParameters()[1],
                    },
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>, string[]?>>, string[]?>()
                    {
                        // Optional includes array in Item3. The getter's cast to string?[]?
                        // differs from string[] only in nullable annotations, so nothing is
                        // converted at run time.
                        Position = 2,
                        Name = "includes",
                        ParameterType = Array_String,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(string[]),
                        Getter = static (ref state) => (string?[]?)state.Arguments.Item3!,
                        Setter = static (ref state, value) => state.Arguments.Item3 = value,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(System.Guid), typeof(System.Collections.Generic.List<Shared.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null)?.GetParameters()[2],
                    },
                ];

        /// <summary>
        /// Shape for Customer_AddAsync, which takes a single Customer and has Guid as its result
        /// type. With one argument, SmallArgumentState is parameterized by Customer? itself instead
        /// of a ValueTuple, so the state's Arguments is the customer value directly.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_44_Customer_AddAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer?>, global::System.Guid>()
                {
                    // ReturnType is the provider's Guid shape member, matching the third generic
                    // argument. The state starts with a null customer and a count of 1.
                    // MethodInvoker passes state.Arguments as is, so a state whose setter was
                    // never called hands null to Customer_AddAsync.
                    Name = "Customer_AddAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = IApiHub,
                    ReturnType = Guid,
                    ParametersFactory = __CreateMethodParameters_IApiHub_44,
                    MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Customer) }, modifiers: null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer?>(default(global::Shared.Common.Entities.Customer?)!, 1, 1UL),
                    MethodInvoker = static (ref state, target, ct) => target.Customer_AddAsync(state.Arguments, ct),
                };

        /// <summary>
        /// Single parameter shape for Customer_AddAsync. Its getter and setter work on Arguments as
        /// a whole rather than on a tuple item.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_44() => [
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer?>, global::Shared.Common.Entities.Customer>()
                    {
                        // customer is marked required and non-nullable at Position 0. DefaultValue
                        // is written as default(Customer), which is null, but HasDefaultValue is
                        // not set, unlike the optional parameters above. The getter casts the
                        // Customer? state to Customer. The reflection info is parameter 0 of the
                        // single-argument Customer_AddAsync overload.
                        Position = 0,
                        Name = "customer",
                        ParameterType = Customer,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsRequired = true,
                        IsNonNullable = true,
                        IsPublic = true,
                        DefaultValue = default(global::Shared.Common.Entities.Customer),
                        Getter = static (ref state) => (global::Shared.Common.Entities.Customer)state.Arguments!,
                        Setter = static (ref state, value) => state.Arguments = value!,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Customer) }, modifiers: null)?.GetParameters()[0],
                    },
                ];

        /// <summary>
        /// Shape for Customer_UpdateAsync, laid out exactly like Customer_AddAsync: one Customer
        /// argument held directly in SmallArgumentState&lt;Customer?&gt;, and Guid as the result
        /// type.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_45_Customer_UpdateAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer?>, global::System.Guid>()
                {
                    // The lookup uses the single-parameter (Customer) signature. MethodInvoker
                    // forwards the stored customer and ct to Customer_UpdateAsync, so a state
                    // whose setter was never called passes null.
                    Name = "Customer_UpdateAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = IApiHub,
                    ReturnType = Guid,
                    ParametersFactory = __CreateMethodParameters_IApiHub_45,
                    MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Customer) }, modifiers: null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer?>(default(global::Shared.Common.Entities.Customer?)!, 1, 1UL),
                    MethodInvoker = static (ref state, target, ct) => target.Customer_UpdateAsync(state.Arguments, ct),
                };

        /// <summary>
        /// Parameter list for Customer_UpdateAsync. It matches the list for Customer_AddAsync
        /// except for the method name in the reflection lookup.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_45() => [
                    new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer?>, global::Shared.Common.Entities.Customer>()
                    {
                        // Required, non-nullable customer at Position 0, read and written as the
                        // whole state value. GetParameters()[0] is the only valid index because
                        // the overload has one parameter.
                        Position = 0,
                        Name = "customer",
                        ParameterType = Customer,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsRequired = true,
                        IsNonNullable = true,
                        IsPublic = true,
                        DefaultValue = default(global::Shared.Common.Entities.Customer),
                        Getter = static (ref state) => (global::Shared.Common.Entities.Customer)state.Arguments!,
                        Setter = static (ref state, value) => state.Arguments = value!,
                        ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Customer) }, modifiers: null)?.GetParameters()[0],
                    },
                ];

        /// <summary>
        /// Shape for Customer_DeleteAsync, which also takes one Customer but has bool as its result
        /// type. The third generic argument is therefore bool, and the state type is the same
        /// single-value SmallArgumentState&lt;Customer?&gt; used for add and update.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_46_Customer_DeleteAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer?>, bool>()
                {
                    // ReturnType refers to the provider's Boolean shape member, in line with the
                    // bool generic argument. ParametersFactory names
                    // __CreateMethodParameters_IApiHub_46, following the numbering of the shapes
                    // above. The state starts with a null customer, and MethodInvoker passes it
                    // with ct to Customer_DeleteAsync.
                    Name = "Customer_DeleteAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = IApiHub,
                    ReturnType = Boolean,
                    ParametersFactory = __CreateMethodParameters_IApiHub_46,
                    MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Customer) }, modifiers: null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Customer?>(default(global::Shared.Common.Entities.Customer?)!, 1, 1UL),
                    MethodInvoker = static (ref state, target, ct) => target.Customer_DeleteAsync(state.Arguments, ct),
                };
    }
}
