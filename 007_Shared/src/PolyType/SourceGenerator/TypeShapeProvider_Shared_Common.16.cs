#pragma warning disable
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a concrete <see cref="global::PolyType.ITypeShapeProvider"/> implementation for <see cref="global::Shared.Interfaces.IApiHub"/>,
    /// <seealso cref="global::System.Collections.Generic.List{TElement}"/>, <seealso cref="global::Shared.Common.Entities.TerminalState"/>, <seealso cref="global::Shared.Common.Entities.TerminalTemplate"/>, <seealso cref="global::System.Guid"/>, <seealso cref="global::System.Boolean"/>, <seealso cref="global::System.DateTime"/>, <seealso cref="global::System.String"/>,
    /// and all ancestors.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the two parameter shapes for TerminalState_FindByIdAsync(Guid, string[]), whose
        /// argument state wraps a (Guid, string[]) tuple. Array order follows Position, and
        /// Position i always reads and writes tuple slot From(i+1), so id lives in From1 and
        /// includes in From2.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_354()
        {
            // A new array is built on every call; its entries hold only static lambdas, so they
            // capture nothing from the provider instance and can be shared freely.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string[]>>, global::System.Guid>()
                {
                    // id is required and flagged non-nullable, fitting a Guid value type.
                    // ReflectionInfoFactory searches instance, static, public and non-public
                    // members but matches only the exact type list (Guid, string[]). If the
                    // interface method is renamed or its signature changes, GetMethod returns
                    // null, and the ?. makes the factory return null rather than throw.
                    Position = 0, 
                    Name = "id", 
                    ParameterType = Guid, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsRequired = true, 
                    IsNonNullable = true, 
                    IsPublic = true, 
                    Getter = static (ref obj) => obj.State.From1, 
                    Setter = static (ref obj, value) => obj.State.From1 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string[]>>, string[]>()
                {
                    // includes is optional with an explicit default of null and is not flagged
                    // non-nullable, so it may legitimately stay null. Position 1 must agree with
                    // both From2 and GetParameters()[1]; if one of the three is shifted, values
                    // land in the wrong argument.
                    Position = 1, 
                    Name = "includes", 
                    ParameterType = Array_String, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsPublic = true, 
                    HasDefaultValue = true, 
                    DefaultValue = null, 
                    Getter = static (ref obj) => obj.State.From2, 
                    Setter = static (ref obj, value) => obj.State.From2 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1]
                },
            };
        }

        /// <summary>
        /// Shapes TerminalState_GetAllAsync(string[], bool) as a public async method that returns
        /// the List_TerminalState shape. It reads its parameters from the factory numbered 355, and
        /// the shared number is the only link between a method factory and its parameter factory.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_355_TerminalState_GetAllAsync()
        {
            // The generic arguments set IApiHub as the target, a (string[], bool) tuple as the
            // argument state and List<TerminalState> as the result. The state starts from new(), a
            // default tuple of (null, false), with parameterCount 2 and constructorParameterMask
            // 0, which matches the fact that neither parameter is marked IsRequired.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>>()
            {
                // Name must equal the interface member name, because MethodBaseFactory looks the
                // method up by this string and the type list (string[], bool). The invoker passes
                // From1 then From2 positionally, so the tuple order must mirror the declared
                // parameter order.
                Name = "TerminalState_GetAllAsync", 
                IsPublic = true, 
                IsAsync = true, 
                DeclaringType = IApiHub, 
                ReturnType = List_TerminalState, 
                ParametersFactory = __CreateMethodParameters_IApiHub_355, 
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>(new(), parameterCount: 2, constructorParameterMask: 0),
                MethodInvoker = static (ref obj, ref state) => obj.TerminalState_GetAllAsync(state.From1, state.From2),
            };
        }
        /// <summary>
        /// Parameter shapes for TerminalState_GetAllAsync. Both entries are optional, so a call
        /// that sets neither slot invokes the method with includes null and includeDeleted false,
        /// the values the default tuple holds.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_355()
        {
            // Order here is Position order: includes at index 0 and includeDeleted at index 1.
            // That order must match the tuple slots and the reflected parameter indexes.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, string[]>()
                {
                    // includes carries an explicit null default, is not flagged non-nullable, and
                    // maps to From1 and GetParameters()[0] of the (string[], bool) overload.
                    Position = 0, 
                    Name = "includes", 
                    ParameterType = Array_String, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsPublic = true, 
                    HasDefaultValue = true, 
                    DefaultValue = null, 
                    Getter = static (ref obj) => obj.State.From1, 
                    Setter = static (ref obj, value) => obj.State.From1 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, bool>()
                {
                    // includeDeleted is a bool, so it is flagged non-nullable. HasDefaultValue is
                    // set but no DefaultValue is assigned here; it maps to From2 and
                    // GetParameters()[1].
                    Position = 1, 
                    Name = "includeDeleted", 
                    ParameterType = Boolean, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsNonNullable = true, 
                    IsPublic = true, 
                    HasDefaultValue = true, 
                    Getter = static (ref obj) => obj.State.From2, 
                    Setter = static (ref obj, value) => obj.State.From2 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[1]
                },
            };
        }

        /// <summary>
        /// Shapes TerminalState_GetUpdatedSinceAsync(DateTime, string[], bool) as a public async
        /// method that returns the List_TerminalState shape, with parameters from the factory
        /// numbered 356.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_356_TerminalState_GetUpdatedSinceAsync()
        {
            // The state wraps a (DateTime, string[], bool) tuple seeded with new(), giving
            // (default DateTime, null, false). parameterCount is 3 and the mask is 1, binary 001.
            // That sets only bit 0, which lines up with dateTime at Position 0 being the only
            // IsRequired parameter. Making another parameter required would need its bit, for
            // example 101 = 5 if Position 2 were required.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, string[], bool>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>>()
            {
                // The lookup and the invoker both depend on the three-type signature. The invoker
                // passes From1, From2 and From3 in that order, so dateTime, includes and
                // includeDeleted must keep Positions 0, 1 and 2.
                Name = "TerminalState_GetUpdatedSinceAsync", 
                IsPublic = true, 
                IsAsync = true, 
                DeclaringType = IApiHub, 
                ReturnType = List_TerminalState, 
                ParametersFactory = __CreateMethodParameters_IApiHub_356, 
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, string[], bool>>(new(), parameterCount: 3, constructorParameterMask: 1),
                MethodInvoker = static (ref obj, ref state) => obj.TerminalState_GetUpdatedSinceAsync(state.From1, state.From2, state.From3),
            };
        }
        /// <summary>
        /// Parameter shapes for TerminalState_GetUpdatedSinceAsync. Only the first is required; the
        /// other two follow the same optional pattern as in the GetAll shapes.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_356()
        {
            // Three entries, in Position order, each bound to the matching tuple slot and
            // reflected parameter index.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, string[], bool>>, global::System.DateTime>()
                {
                    // dateTime is required and non-nullable. It has no default, which is why its
                    // bit is set in the state mask; it reads and writes From1.
                    Position = 0, 
                    Name = "dateTime", 
                    ParameterType = DateTime, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsRequired = true, 
                    IsNonNullable = true, 
                    IsPublic = true, 
                    Getter = static (ref obj) => obj.State.From1, 
                    Setter = static (ref obj, value) => obj.State.From1 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, string[], bool>>, string[]>()
                {
                    // includes has an explicit null default. Here it sits at Position 1, so it
                    // uses From2 and GetParameters()[1], not the From1 it uses in the GetAll
                    // shapes.
                    Position = 1, 
                    Name = "includes", 
                    ParameterType = Array_String, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsPublic = true, 
                    HasDefaultValue = true, 
                    DefaultValue = null, 
                    Getter = static (ref obj) => obj.State.From2, 
                    Setter = static (ref obj, value) => obj.State.From2 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[1]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, string[], bool>>, bool>()
                {
                    // includeDeleted moves to Position 2, so its accessors use From3 and its
                    // reflected parameter is index 2; it is flagged non-nullable with
                    // HasDefaultValue set.
                    Position = 2, 
                    Name = "includeDeleted", 
                    ParameterType = Boolean, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsNonNullable = true, 
                    IsPublic = true, 
                    HasDefaultValue = true, 
                    Getter = static (ref obj) => obj.State.From3, 
                    Setter = static (ref obj, value) => obj.State.From3 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[2]
                },
            };
        }

        /// <summary>
        /// Shapes TerminalState_AddAsync(TerminalState) as a public async method whose return shape
        /// is Guid rather than a list, with parameters from the factory numbered 357.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_357_TerminalState_AddAsync()
        {
            // With a single argument, the state wraps TerminalState directly instead of a tuple.
            // It is seeded with null! because there is no usable default, and parameterCount 1
            // with mask 1 marks that one slot as required, so it must be set before the invoker
            // runs.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState>, global::System.Guid>()
            {
                // The reflection lookup uses the one-type list (TerminalState), and the invoker
                // passes From1 as the only argument to TerminalState_AddAsync.
                Name = "TerminalState_AddAsync", 
                IsPublic = true, 
                IsAsync = true, 
                DeclaringType = IApiHub, 
                ReturnType = Guid, 
                ParametersFactory = __CreateMethodParameters_IApiHub_357, 
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.TerminalState)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState>(null!, parameterCount: 1, constructorParameterMask: 1),
                MethodInvoker = static (ref obj, ref state) => obj.TerminalState_AddAsync(state.From1),
            };
        }
        /// <summary>
        /// Parameter shape for the single TerminalState argument of TerminalState_AddAsync.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_357()
        {
            // One entry at Position 0, bound to From1 of the non-tuple state.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState>, global::Shared.Common.Entities.TerminalState>()
                {
                    // terminalState is required and flagged non-nullable. DefaultValue is written
                    // as null but HasDefaultValue is not set, unlike includes, so the shape does
                    // not declare a default for this argument.
                    Position = 0, 
                    Name = "terminalState", 
                    ParameterType = TerminalState, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsRequired = true, 
                    IsNonNullable = true, 
                    IsPublic = true, 
                    DefaultValue = null, 
                    Getter = static (ref obj) => obj.State.From1, 
                    Setter = static (ref obj, value) => obj.State.From1 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.TerminalState)], null)?.GetParameters()[0]
                },
            };
        }

        /// <summary>
        /// Shapes TerminalState_UpdateAsync(TerminalState) with the same state layout, Guid return
        /// shape and mask as AddAsync. Only the method name and the member called differ, so a
        /// change to one of these two shapes should be checked against the other.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_358_TerminalState_UpdateAsync()
        {
            // Same single-slot state seeded with null!, parameterCount 1 and mask 1; the required
            // terminalState must be supplied before invocation.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState>, global::System.Guid>()
            {
                // The name is used for the reflection lookup with the type list (TerminalState),
                // and the invoker forwards From1 to TerminalState_UpdateAsync.
                Name = "TerminalState_UpdateAsync", 
                IsPublic = true, 
                IsAsync = true, 
                DeclaringType = IApiHub, 
                ReturnType = Guid, 
                ParametersFactory = __CreateMethodParameters_IApiHub_358, 
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.TerminalState)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState>(null!, parameterCount: 1, constructorParameterMask: 1),
                MethodInvoker = static (ref obj, ref state) => obj.TerminalState_UpdateAsync(state.From1),
            };
        }
        /// <summary>
        /// Parameter shape for the single argument of TerminalState_UpdateAsync, built the same way
        /// as the AddAsync one.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_358()
        {
            // One entry at Position 0, bound to From1.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalState>, global::Shared.Common.Entities.TerminalState>()
                {
                    // Required and flagged non-nullable, with a null DefaultValue but no
                    // HasDefaultValue. The reflected parameter is index 0 of the UpdateAsync
                    // method found by the exact type list.
                    Position = 0, 
                    Name = "terminalState", 
                    ParameterType = TerminalState, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsRequired = true, 
                    IsNonNullable = true, 
                    IsPublic = true, 
                    DefaultValue = null, 
                    Getter = static (ref obj) => obj.State.From1, 
                    Setter = static (ref obj, value) => obj.State.From1 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalState_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.TerminalState)], null)?.GetParameters()[0]
                },
            };
        }

        /// <summary>
        /// Shapes TerminalTemplate_GetAllAsync(string[], bool) exactly like
        /// TerminalState_GetAllAsync, except that the return shape is List_TerminalTemplate. Its
        /// parameters come from the factory numbered 359.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_359_TerminalTemplate_GetAllAsync()
        {
            // The result type argument is List<TerminalTemplate>. The state is the same default
            // (null, false) tuple with parameterCount 2 and mask 0, since neither argument is
            // required.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>()
            {
                // Name feeds the GetMethod lookup with (string[], bool). The invoker forwards
                // From1 and From2 positionally to TerminalTemplate_GetAllAsync.
                Name = "TerminalTemplate_GetAllAsync", 
                IsPublic = true, 
                IsAsync = true, 
                DeclaringType = IApiHub, 
                ReturnType = List_TerminalTemplate, 
                ParametersFactory = __CreateMethodParameters_IApiHub_359, 
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>(new(), parameterCount: 2, constructorParameterMask: 0),
                MethodInvoker = static (ref obj, ref state) => obj.TerminalTemplate_GetAllAsync(state.From1, state.From2),
            };
        }
        /// <summary>
        /// Parameter shapes for TerminalTemplate_GetAllAsync, with the same two optional arguments
        /// as the TerminalState variant.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_359()
        {
            // Entries are in Position order: includes first, then includeDeleted.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, string[]>()
                {
                    // includes has an explicit null default, maps to From1, and resolves to
                    // GetParameters()[0] on the TerminalTemplate_GetAllAsync overload.
                    Position = 0, 
                    Name = "includes", 
                    ParameterType = Array_String, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsPublic = true, 
                    HasDefaultValue = true, 
                    DefaultValue = null, 
                    Getter = static (ref obj) => obj.State.From1, 
                    Setter = static (ref obj, value) => obj.State.From1 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, bool>()
                {
                    // includeDeleted is a non-nullable bool with HasDefaultValue set. It maps to
                    // From2 and to GetParameters()[1].
                    Position = 1, 
                    Name = "includeDeleted", 
                    ParameterType = Boolean, 
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter, 
                    IsNonNullable = true, 
                    IsPublic = true, 
                    HasDefaultValue = true, 
                    Getter = static (ref obj) => obj.State.From2, 
                    Setter = static (ref obj, value) => obj.State.From2 = value, 
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[1]
                },
            };
        }

        /// <summary>
        /// Shapes TerminalTemplate_GetUpdatedSinceAsync(DateTime, string[], bool) as a public async
        /// method returning the List_TerminalTemplate shape. It reads its parameters from the
        /// factory numbered 360.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_360_TerminalTemplate_GetUpdatedSinceAsync()
        {
            // The state is a (DateTime, string[], bool) tuple seeded as (default DateTime, null,
            // false) with parameterCount 3. Mask 1 (binary 001) marks only Position 0, the
            // DateTime argument, as required.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, string[], bool>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>()
            {
                // The lookup uses the three-type list, and the invoker passes From1, From2 and
                // From3 in declaration order to TerminalTemplate_GetUpdatedSinceAsync.
                Name = "TerminalTemplate_GetUpdatedSinceAsync", 
                IsPublic = true, 
                IsAsync = true, 
                DeclaringType = IApiHub, 
                ReturnType = List_TerminalTemplate, 
                ParametersFactory = __CreateMethodParameters_IApiHub_360, 
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, string[], bool>>(new(), parameterCount: 3, constructorParameterMask: 1),
                MethodInvoker = static (ref obj, ref state) => obj.TerminalTemplate_GetUpdatedSinceAsync(state.From1, state.From2, state.From3),
            };
        }
    }
}
