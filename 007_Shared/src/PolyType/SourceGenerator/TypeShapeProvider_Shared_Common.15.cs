#pragma warning disable
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.ComponentModel;
    using global::System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        // IApiHub.ProductionRun_ConfirmSupplyBatchAsync
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_303()
        {
            // Builds five parameter shapes over one buffer whose tuple holds three Guids and two
            // decimals. Position i maps to tuple item i + 1, so productionRunId at 0 uses Item1
            // and dirtyQuantity at 4 uses Item5. All five use the same SmallArgumentState tuple
            // type, so their getters and setters act on the same buffer, and every one is marked
            // required and non-nullable.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Guid, decimal, decimal)>, global::System.Guid>()
                {
                    // Four values must agree for each parameter: Position, the tuple item in
                    // Getter and Setter, the MarkArgumentSet index and the GetParameters index. If
                    // one is changed without the others, the shape would read one argument while
                    // reporting another. Here all four point at slot 0.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => { arg.Arguments.Item1 = value; arg.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmSupplyBatchAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(decimal), typeof(decimal) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Guid, decimal, decimal)>, global::System.Guid>()
                {
                    // Second Guid, using Item2 and index 1. ReflectionInfoFactory repeats the full
                    // GetMethod lookup with the exact type list (Guid, Guid, Guid, decimal,
                    // decimal). If no overload matches, the ?. operator gives null instead of
                    // throwing, and GetParameters()[1] is applied only to a method that was found.
                    Position = 1,
                    Name = "productionBatchId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => { arg.Arguments.Item2 = value; arg.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmSupplyBatchAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(decimal), typeof(decimal) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Guid, decimal, decimal)>, global::System.Guid>()
                {
                    // Third Guid, using Item3 and index 2. Three parameters here share the Guid
                    // type, so only their positions tell them apart. Swapping the item numbers
                    // would compile without error but would silently swap the identifiers passed
                    // to the hub.
                    Position = 2,
                    Name = "productionRunSupplyBatchId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item3,
                    Setter = static (ref arg, value) => { arg.Arguments.Item3 = value; arg.MarkArgumentSet(2); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmSupplyBatchAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(decimal), typeof(decimal) }, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Guid, decimal, decimal)>, decimal>()
                {
                    // The second type argument of the shape changes from Guid to decimal at this
                    // point. It must match ParameterType (this.Decimal) and the type of tuple slot
                    // Item4, or the getter and setter lambdas would not type-check.
                    Position = 3,
                    Name = "crackedQuantity",
                    ParameterType = this.Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item4,
                    Setter = static (ref arg, value) => { arg.Arguments.Item4 = value; arg.MarkArgumentSet(3); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmSupplyBatchAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(decimal), typeof(decimal) }, null)?.GetParameters()[3],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Guid, decimal, decimal)>, decimal>()
                {
                    // Last parameter, using Item5 and index 4. The highest position is one less
                    // than the five-element tuple's arity, and that arity fixes the length of the
                    // returned array.
                    Position = 4,
                    Name = "dirtyQuantity",
                    ParameterType = this.Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item5,
                    Setter = static (ref arg, value) => { arg.Arguments.Item5 = value; arg.MarkArgumentSet(4); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmSupplyBatchAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(decimal), typeof(decimal) }, null)?.GetParameters()[4],
                },
            };
        }

        // IApiHub.ProductionRun_FinishBatchAsync
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_304_ProductionRun_FinishBatchAsync()
        {
            // Shape for a two-Guid hub method whose task carries no value. The result type
            // argument is Unit and IsVoidLike is set, so callers get a ValueTask<Unit> in the same
            // form as methods that do return a value.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::PolyType.Abstractions.Unit>
            {
                // This Name must match the string passed to GetMethod here and in the parameter
                // ReflectionInfoFactory lookups, because those lookups find the method by name.
                Name = "ProductionRun_FinishBatchAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_304,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_FinishBatchAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid) }, null),
                ArgumentStateConstructor = static () => 
                {
                    // Each call returns a new buffer with both Guid slots set to default, meaning
                    // Guid.Empty. The second value, 2, is the parameter count. The third, 3, is
                    // binary 11, which sets bits for positions 0 and 1. Those are the two
                    // parameters marked IsRequired below, in the same way that 1 matches a single
                    // required parameter and 0 matches none.
                    return new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>((default, default), 2, 3);
                },
                MethodInvoker = static (ref target, ref arg) =>
                {
                    // The invoker lambda takes ref parameters, and C# does not allow ref
                    // parameters in async methods. The awaiting is therefore moved into a static
                    // local function that receives the target and the argument tuple by value.
                    static async global::System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit> Invoke(global::Shared.Interfaces.IApiHub hub, (global::System.Guid, global::System.Guid) args)
                    {
                        // Any exception from the hub's task is rethrown here and so ends up in the
                        // ValueTask returned to the caller.
                        await hub.ProductionRun_FinishBatchAsync(args.Item1, args.Item2);
                        // Returns default Unit, which turns the valueless completion into the
                        // ValueTask<Unit> result that the shape declares.
                        return default;
                    }
                    // The ! operator only silences the nullable warning. A null target throws
                    // inside the async Invoke, so the failure is stored in the returned ValueTask
                    // instead of being thrown synchronously from the lambda.
                    return Invoke(target!, arg.Arguments);
                },
            };
        }
        /// <summary>
        /// Parameter shapes for FinishBatchAsync: two required, non-nullable Guids that map to
        /// Item1 and Item2 of the same two-Guid buffer used by the method shape above.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_304()
        {
            // Array order follows Position, so element i describes the argument at slot i.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::System.Guid>()
                {
                    // productionRunId sits in slot 0, uses Item1 and marks bit 0. That bit is one
                    // half of the required set 3 passed when the buffer is created.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => { arg.Arguments.Item1 = value; arg.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_FinishBatchAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::System.Guid>()
                {
                    // productionBatchId sits in slot 1, uses Item2 and marks bit 1. Its GetMethod
                    // lookup uses the type list (Guid, Guid), so it resolves a different overload
                    // from the five-parameter method above.
                    Position = 1,
                    Name = "productionBatchId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => { arg.Arguments.Item2 = value; arg.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_FinishBatchAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid) }, null)?.GetParameters()[1],
                },
            };
        }

        // IApiHub.ProductionRun_IsEggGraderCommittedAsync
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_305_ProductionRun_IsEggGraderCommittedAsync()
        {
            // With only one parameter, the buffer type is SmallArgumentState<Guid> itself rather
            // than a tuple. The result is a bool, and IsVoidLike is not set, so the awaited value
            // is passed through unchanged.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, bool>
            {
                // Name must match the GetMethod strings below for MethodBaseFactory and
                // ReflectionInfoFactory to resolve.
                Name = "ProductionRun_IsEggGraderCommittedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_305,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_IsEggGraderCommittedAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid) }, null),
                ArgumentStateConstructor = static () => 
                {
                    // Starts the single Guid at Guid.Empty. The count is 1, and the third value 1
                    // sets only bit 0, matching the one parameter marked IsRequired.
                    return new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>(default, 1, 1);
                },
                MethodInvoker = static (ref target, ref arg) =>
                {
                    // arg.Arguments is the Guid itself here, so it is passed straight in as
                    // eggGraderId with no tuple unpacking.
                    static async global::System.Threading.Tasks.ValueTask<bool> Invoke(global::Shared.Interfaces.IApiHub hub, global::System.Guid eggGraderId)
                    {
                        // Awaits the hub call and returns its bool. Exceptions pass into the
                        // ValueTask in the same way as in the void-like invoker.
                        return await hub.ProductionRun_IsEggGraderCommittedAsync(eggGraderId);
                    }
                    // Same ref-to-value handoff as the other invokers: the target and the argument
                    // are copied into the static async local function.
                    return Invoke(target!, arg.Arguments);
                },
            };
        }
        /// <summary>
        /// Parameter shape for the single-Guid method, tied to the SmallArgumentState&lt;Guid&gt;
        /// buffer above.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_305()
        {
            // The array has one element because the method has one parameter.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, global::System.Guid>()
                {
                    // Getter and Setter read and write Arguments directly instead of an ItemN
                    // field, because this buffer holds a bare Guid. MarkArgumentSet(0) still
                    // records position 0.
                    Position = 0,
                    Name = "eggGraderId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments,
                    Setter = static (ref arg, value) => { arg.Arguments = value; arg.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRun_IsEggGraderCommittedAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid) }, null)?.GetParameters()[0],
                },
            };
        }

        // IApiHub.ProductionRunStatus_GetAllAsync
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_306_ProductionRunStatus_GetAllAsync()
        {
            // Shape for a query taking an optional string array and an optional bool and returning
            // List<ProductionRunStatus>. Neither parameter is marked required, so a buffer can be
            // invoked without any setter having been called.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunStatus>>
            {
                // Name must match the GetMethod lookups that use the type list (string[], bool).
                Name = "ProductionRunStatus_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_ProductionRunStatus,
                ParametersFactory = __CreateMethodParameters_IApiHub_306,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRunStatus_GetAllAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.String[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => 
                {
                    // Starts includes as null (the default for an array) and includeDeleted as
                    // false. The count is 2, and the third value 0 sets no bits, because neither
                    // parameter is IsRequired. Invoking a buffer nobody filled in therefore passes
                    // (null, false) to the hub.
                    return new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>((default, false), 2, 0);
                },
                MethodInvoker = static (ref target, ref arg) =>
                {
                    // Takes the whole (string[], bool) tuple by value and spreads it into the two
                    // hub arguments.
                    static async global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunStatus>> Invoke(global::Shared.Interfaces.IApiHub hub, (global::System.String[], bool) args)
                    {
                        // Returns the hub's list as it is. A null list from the hub would pass
                        // through unchanged, since nothing here checks it.
                        return await hub.ProductionRunStatus_GetAllAsync(args.Item1, args.Item2);
                    }
                    // Copies the target and the tuple out of the ref parameters before the
                    // asynchronous work starts.
                    return Invoke(target!, arg.Arguments);
                },
            };
        }
        /// <summary>
        /// Parameter shapes for ProductionRunStatus_GetAllAsync. Both have defaults and neither is
        /// required, which matches the empty required set given to the buffer constructor.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_306()
        {
            // Element 0 describes the array and element 1 describes the bool, matching Item1 and
            // Item2 of the buffer tuple.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>, global::System.String[]>()
                {
                    // includes has neither IsRequired nor IsNonNullable, so null is a valid value.
                    // HasDefaultValue is set, and DefaultValue is default(string[]), which is
                    // null. That is the same value the buffer constructor places in Item1.
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[]),
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => { arg.Arguments.Item1 = value; arg.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRunStatus_GetAllAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>, bool>()
                {
                    // includeDeleted is marked non-nullable because bool is a value type.
                    // HasDefaultValue is set with no DefaultValue given here, while the buffer
                    // constructor starts Item2 at false.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => { arg.Arguments.Item2 = value; arg.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRunStatus_GetAllAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[1],
                },
            };
        }

        // IApiHub.ProductionRunSupplyStatus_GetAllAsync
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_307_ProductionRunSupplyStatus_GetAllAsync()
        {
            // Same layout as the ProductionRunStatus shape. Only the method name and the element
            // type of the returned List, ProductionRunSupplyStatus, are different.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyStatus>>
            {
                // Name must match the GetMethod strings below that use the type list (string[],
                // bool).
                Name = "ProductionRunSupplyStatus_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_ProductionRunSupplyStatus,
                ParametersFactory = __CreateMethodParameters_IApiHub_307,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRunSupplyStatus_GetAllAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.String[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => 
                {
                    // Starts with (null, false), a count of 2 and no required bits, so calling it
                    // with no setters passes the hub's optional defaults.
                    return new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>((default, false), 2, 0);
                },
                MethodInvoker = static (ref target, ref arg) =>
                {
                    // Static async local function that takes the tuple by value, because the ref
                    // parameters of the invoker cannot be used across an await.
                    static async global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyStatus>> Invoke(global::Shared.Interfaces.IApiHub hub, (global::System.String[], bool) args)
                    {
                        // Spreads Item1 and Item2 into the hub call and returns the awaited list.
                        return await hub.ProductionRunSupplyStatus_GetAllAsync(args.Item1, args.Item2);
                    }
                    // The ! operator only suppresses the nullable warning on target. A null target
                    // faults the returned ValueTask.
                    return Invoke(target!, arg.Arguments);
                },
            };
        }
        /// <summary>
        /// Parameter shapes for ProductionRunSupplyStatus_GetAllAsync, in the same form as the
        /// ProductionRunStatus shapes but looked up by this method's name.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_307()
        {
            // Position order: includes at 0, includeDeleted at 1.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>, global::System.String[]>()
                {
                    // includes may be null and defaults to default(string[]). The setter writes
                    // Item1 and marks slot 0.
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[]),
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => { arg.Arguments.Item1 = value; arg.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRunSupplyStatus_GetAllAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>, bool>()
                {
                    // includeDeleted is a non-nullable bool with HasDefaultValue set. The setter
                    // writes Item2 and marks slot 1.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref arg) => arg.Arguments.Item2,
                    Setter = static (ref arg, value) => { arg.Arguments.Item2 = value; arg.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionRunSupplyStatus_GetAllAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[1],
                },
            };
        }

        // IApiHub.ProductionState_GetAllAsync
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_308_ProductionState_GetAllAsync()
        {
            // Same layout again, for ProductionState_GetAllAsync, whose result is
            // List<ProductionState>. Its ParametersFactory points at
            // __CreateMethodParameters_IApiHub_308, which is expected to describe the same
            // (string[], bool) buffer.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionState>>
            {
                // Name must match the GetMethod lookup in MethodBaseFactory, or that factory
                // returns null.
                Name = "ProductionState_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_ProductionState,
                ParametersFactory = __CreateMethodParameters_IApiHub_308,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("ProductionState_GetAllAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.String[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => 
                {
                    // Starts with includes null and includeDeleted false. The count is 2, and a
                    // required mask of 0 means both arguments may be left unset.
                    return new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], bool)>((default, false), 2, 0);
                },
                MethodInvoker = static (ref target, ref arg) =>
                {
                    // Receives the target and tuple by value so that the awaited call does not
                    // depend on the ref parameters.
                    static async global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionState>> Invoke(global::Shared.Interfaces.IApiHub hub, (global::System.String[], bool) args)
                    {
                        // Passes Item1 as includes and Item2 as includeDeleted, then returns the
                        // awaited List<ProductionState>.
                        return await hub.ProductionState_GetAllAsync(args.Item1, args.Item2);
                    }
                    // Starts the hub call and returns its ValueTask without blocking. Exceptions,
                    // including one from a null target, surface when that task is awaited.
                    return Invoke(target!, arg.Arguments);
                },
            };
        }
    }
}
