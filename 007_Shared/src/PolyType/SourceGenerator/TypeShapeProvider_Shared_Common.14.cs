/*
 * Describes four asynchronous methods of the Shared.Interfaces.IApiHub interface as PolyType
 * method shapes, so a consumer can read each method's name, parameters and result type and call it
 * through delegates without reflection. Each method comes as a pair: a method-shape factory that
 * holds the invoker and argument-state constructor, and a parameters factory that it names as
 * ParametersFactory, which builds one parameter shape per argument. All shapes of one method share
 * a SmallArgumentState over a named value tuple, so the usual flow is to create the state, fill it
 * through each parameter's Setter, then pass it by reference to MethodInvoker together with an
 * IApiHub instance. Reflection appears only in the MethodBaseFactory and ReflectionInfoFactory
 * delegates, which look up the real MethodInfo and ParameterInfo when they are called. Nullable
 * annotations are on but nullable warnings are off, so the value! forms in the setters only
 * silence analysis and change nothing at run time.
 */
#nullable enable annotations
#nullable disable warnings

#pragma warning disable CS9270 // new extension type scheme is experimental and subject to change
#pragma warning disable CS9274 // typeof members

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape of ProductionRun_ConfirmBoxManualAsync, which takes two Guid
        /// identifiers and a gtin string; every call returns a new shape object, since nothing is
        /// cached here.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_295_ProductionRun_ConfirmBoxManualAsync()
        {
            // The type arguments are the declaring interface, the argument state holding a (Guid,
            // Guid, string) tuple, and string as the result type. The tuple's element order must
            // match the Position values in the parameters factory and the Type array passed to
            // GetMethod, or getters, setters and reflection lookups would disagree about which
            // argument is which.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, string>
            {
                // requiredParameterMask sets one bit per required parameter by position: 7 is
                // binary 111, bits 0, 1 and 2 for productionRunId, productionBatchId and gtin,
                // matching the three IsRequired shapes. The state starts from default, so before
                // any Setter runs both Guids are Guid.Empty and gtin is null. MethodBaseFactory
                // asks for the method with exactly the types Guid, Guid, string under every
                // binding flag, and GetMethod returns null if nothing matches. MethodInvoker casts
                // target to IApiHub, so an object of another type throws InvalidCastException.
                Name = "ProductionRun_ConfirmBoxManualAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = String,
                ParametersFactory = __CreateMethodParameters_IApiHub_295,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBoxManualAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{ typeof(global::System.Guid), typeof(global::System.Guid), typeof(string) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>(default, parameterCount: 3, requiredParameterMask: 7),
                MethodInvoker = static (ref state, [global::System.Runtime.CompilerServices.DisallowNull]target) => ((global::Shared.Interfaces.IApiHub)target).ProductionRun_ConfirmBoxManualAsync(state.Arguments.productionRunId, state.Arguments.productionBatchId, state.Arguments.gtin),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for ProductionRun_ConfirmBoxManualAsync in declaration
        /// order, so each array index equals that shape's Position. It is handed to
        /// ParametersFactory as a method group rather than called, so the array is built only when
        /// that delegate is invoked, and each invocation creates fresh shape objects.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_295()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, global::System.Guid>
                {
                    // Getter and Setter read and write the productionRunId tuple element through
                    // the state passed by ref, so writes land in the caller's state rather than a
                    // copy. ReflectionInfoFactory repeats the exact signature lookup and takes
                    // GetParameters()[0]; the ?. makes the whole expression null if the method is
                    // not found, instead of throwing.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productionRunId,
                    Setter = static (ref state, value) => state.Arguments.productionRunId = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBoxManualAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, global::System.Guid>
                {
                    // Position 1 maps to the productionBatchId element and to index 1 of
                    // GetParameters(); the second type argument, Guid, is the type the Getter
                    // returns and the Setter accepts.
                    Position = 1,
                    Name = "productionBatchId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productionBatchId,
                    Setter = static (ref state, value) => state.Arguments.productionBatchId = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBoxManualAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, string>
                {
                    // gtin is the only reference-typed parameter, and it alone sets DefaultValue =
                    // null explicitly, while IsRequired, IsNonNullable and bit 2 of the mask still
                    // mark it required. The Setter's value! only suppresses nullability analysis
                    // and does not reject a null at run time.
                    Position = 2,
                    Name = "gtin",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.gtin,
                    Setter = static (ref state, value) => state.Arguments.gtin = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBoxManualAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Builds the shape of ProductionRun_PreprintBoxesAsync, the only method here with a fourth
        /// argument, the int quantity, and with a List&lt;string&gt; result type, taken from the
        /// List_String member.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_296_ProductionRun_PreprintBoxesAsync()
        {
            // The state tuple gains the quantity element, so this shape cannot share argument
            // state with the three-argument methods even though their first three elements have
            // the same names and types.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin, int quantity)>, global::System.Collections.Generic.List<string>>
            {
                // With four parameters the mask is 15, binary 1111: bits 0 to 3 cover
                // productionRunId, productionBatchId, gtin and quantity. Default state leaves
                // quantity at 0 along with Guid.Empty ids and a null gtin. The Type array given to
                // GetMethod ends with typeof(int), so an overload taking only (Guid, Guid, string)
                // would not be matched by this lookup.
                Name = "ProductionRun_PreprintBoxesAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_String,
                ParametersFactory = __CreateMethodParameters_IApiHub_296,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_PreprintBoxesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(int)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin, int quantity)>(default, parameterCount: 4, requiredParameterMask: 15),
                MethodInvoker = static (ref state, [global::System.Runtime.CompilerServices.DisallowNull]target) => ((global::Shared.Interfaces.IApiHub)target).ProductionRun_PreprintBoxesAsync(state.Arguments.productionRunId, state.Arguments.productionBatchId, state.Arguments.gtin, state.Arguments.quantity),
            };
        }

        /// <summary>
        /// Returns four parameter shapes whose Position values 0 to 3 line up with the tuple
        /// elements, the mask bits and the GetParameters() indices used by each
        /// ReflectionInfoFactory.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_296()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin, int quantity)>, global::System.Guid>
                {
                    // Each ReflectionInfoFactory in this array repeats the full four-type lookup
                    // rather than sharing one MethodInfo, so every call to it performs a fresh
                    // reflection search.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productionRunId,
                    Setter = static (ref state, value) => state.Arguments.productionRunId = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_PreprintBoxesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(int)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin, int quantity)>, global::System.Guid>
                {
                    // productionBatchId sits at index 1 in both the tuple and GetParameters();
                    // reordering the method's parameters would require renumbering every Position
                    // and index together.
                    Position = 1,
                    Name = "productionBatchId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productionBatchId,
                    Setter = static (ref state, value) => state.Arguments.productionBatchId = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_PreprintBoxesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(int)}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin, int quantity)>, string>
                {
                    // Like the other gtin shapes, this one sets DefaultValue = null while staying
                    // required through bit 2 of the mask.
                    Position = 2,
                    Name = "gtin",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.gtin,
                    Setter = static (ref state, value) => state.Arguments.gtin = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_PreprintBoxesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(int)}, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin, int quantity)>, int>
                {
                    // quantity is an int, so its shape uses ParameterType Int32 and an int type
                    // argument; the Setter stores any int the caller supplies, including zero or
                    // negative values, since no range is checked here.
                    Position = 3,
                    Name = "quantity",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.quantity,
                    Setter = static (ref state, value) => state.Arguments.quantity = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_PreprintBoxesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(int)}, null)?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// Builds the shape of ProductionRun_ReportBoxLabeledSimulatedAsync, with the same (Guid,
        /// Guid, string) argument tuple and string result type as the manual confirm method.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_297_ProductionRun_ReportBoxLabeledSimulatedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, string>
            {
                // Three methods here share this exact parameter signature, so only the name string
                // passed to GetMethod and the method called in MethodInvoker tell them apart, and
                // both must name the same method; mask 7 again marks all three arguments required.
                Name = "ProductionRun_ReportBoxLabeledSimulatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = String,
                ParametersFactory = __CreateMethodParameters_IApiHub_297,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledSimulatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>(default, parameterCount: 3, requiredParameterMask: 7),
                MethodInvoker = static (ref state, [global::System.Runtime.CompilerServices.DisallowNull]target) => ((global::Shared.Interfaces.IApiHub)target).ProductionRun_ReportBoxLabeledSimulatedAsync(state.Arguments.productionRunId, state.Arguments.productionBatchId, state.Arguments.gtin),
            };
        }

        /// <summary>
        /// Same three shapes as for ProductionRun_ConfirmBoxManualAsync, differing only in the
        /// method name each ReflectionInfoFactory looks up, so the ParameterInfo returned belongs
        /// to ProductionRun_ReportBoxLabeledSimulatedAsync.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_297()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, global::System.Guid>
                {
                    // Position 0 reads and writes productionRunId and resolves to the first
                    // ParameterInfo of the looked-up method.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productionRunId,
                    Setter = static (ref state, value) => state.Arguments.productionRunId = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledSimulatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, global::System.Guid>
                {
                    // Position 1 holds productionBatchId; if the lookup finds no method,
                    // ReflectionInfoFactory returns null rather than throwing.
                    Position = 1,
                    Name = "productionBatchId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productionBatchId,
                    Setter = static (ref state, value) => state.Arguments.productionBatchId = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledSimulatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, string>
                {
                    // gtin again carries an explicit null DefaultValue and is the last element,
                    // index 2, of both the tuple and GetParameters().
                    Position = 2,
                    Name = "gtin",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.gtin,
                    Setter = static (ref state, value) => state.Arguments.gtin = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledSimulatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Builds the shape of ProductionRun_ConfirmBoxSimulatedAsync, the last of the three
        /// methods taking (Guid, Guid, string) and producing a string.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_298_ProductionRun_ConfirmBoxSimulatedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, string>
            {
                // The initial state comes from default with parameterCount 3 and mask 7, so a
                // caller that sets only productionRunId leaves productionBatchId at Guid.Empty and
                // gtin null when MethodInvoker runs, because the invoker reads all three tuple
                // elements as they stand.
                Name = "ProductionRun_ConfirmBoxSimulatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = String,
                ParametersFactory = __CreateMethodParameters_IApiHub_298,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBoxSimulatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>(default, parameterCount: 3, requiredParameterMask: 7),
                MethodInvoker = static (ref state, [global::System.Runtime.CompilerServices.DisallowNull]target) => ((global::Shared.Interfaces.IApiHub)target).ProductionRun_ConfirmBoxSimulatedAsync(state.Arguments.productionRunId, state.Arguments.productionBatchId, state.Arguments.gtin),
            };
        }

        /// <summary>
        /// Parameter shapes for ProductionRun_ConfirmBoxSimulatedAsync; as in the other factories,
        /// each entry is built independently and none caches the MethodInfo it finds.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_298()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, global::System.Guid>
                {
                    // The Getter returns the current tuple value, so reading before any Setter
                    // call yields Guid.Empty.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productionRunId,
                    Setter = static (ref state, value) => state.Arguments.productionRunId = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBoxSimulatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, global::System.Guid>
                {
                    // GetParameters()[1] picks productionBatchId only while the method declares it
                    // second, matching the second typeof(global::System.Guid) in the lookup's Type
                    // array.
                    Position = 1,
                    Name = "productionBatchId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productionBatchId,
                    Setter = static (ref state, value) => state.Arguments.productionBatchId = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBoxSimulatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId, string gtin)>, string>
                {
                    // The final gtin shape closes the array; its Setter writes into the same ref
                    // state that MethodInvoker later reads, so the last value set before
                    // invocation is the one passed to the method.
                    Position = 2,
                    Name = "gtin",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterInfo,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.gtin,
                    Setter = static (ref state, value) => state.Arguments.gtin = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBoxSimulatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string)}, null)?.GetParameters()[2],
                },
            };
        }
    }
}
