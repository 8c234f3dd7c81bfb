/*
 * Builds PolyType method and parameter shapes for a run of IApiHub operations:
 * document-type/status mapping lookups and driver queries. These shapes let a consumer learn each
 * method's name, return type and parameters, and call the method through an argument-state tuple.
 * Each __CreateMethod_ function returns a SourceGenMethodShape whose ParametersFactory points at
 * the __CreateMethodParameters_ function with the same numeric suffix. A caller creates state
 * through ArgumentStateConstructor and fills it through each parameter's Setter. It then passes
 * that state and an IApiHub target to MethodInvoker, which reads the tuple fields and calls the
 * interface method. Reflection objects are looked up only when their factory delegates run.
 */
#nullable enable
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS0618 // Type or member is obsolete

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync, which takes a Guid
        /// and a string array and yields a List of DocumentTypeDocumentStatusMapping. The tuple
        /// type named in the generic arguments must stay identical to the one in
        /// __CreateMethodParameters_IApiHub_86, because the getters and setters there read and
        /// write the same state the invoker consumes.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_86_DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync()
        {
            // The three generic arguments are the declaring interface, the argument state, and the
            // awaited result. ArgumentStateConstructor starts the tuple at (default Guid, null),
            // with the count 2 matching the two tuple elements. MethodInvoker dereferences target
            // with the null-forgiving operator, so a null target throws NullReferenceException at
            // the call rather than being checked. It wraps the call's result in a ValueTask of the
            // list type, so the invoker presents an awaitable of that type.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>()
            {
                // Name and the string passed to GetMethod are separate literals, and both must
                // follow the interface method. MethodBaseFactory searches public and non-public,
                // instance and static members, but only a method whose parameter types are exactly
                // Guid then string[] matches. If the signature changes, GetMethod returns null
                // instead of throwing.
                Name = "DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentTypeDocumentStatusMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_86,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)>((default(global::System.Guid), null), 2, 1ul),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>(target!.DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(state.Arguments.documentTypeId, state.Arguments.includes)),
            };
        }

        /// <summary>
        /// Returns the two parameter shapes in declaration order. Each shape's Position, the tuple
        /// field it reads, and the GetParameters index in its ReflectionInfoFactory must all agree.
        /// For example, includes is Position 1, tuple field includes, and GetParameters()[1].
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_86()
        {
            // The collection expression creates a fresh array on every call, so a caller that
            // changes the returned array does not affect later calls.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)>, global::System.Guid>()
                {
                    // documentTypeId is marked required and non-nullable. The state still begins
                    // at default(Guid), so a caller that never invokes this Setter passes that
                    // default value straight through to the interface method. Getter and Setter
                    // take the state by ref, so the Setter writes into the caller's state instead
                    // of into a discarded copy.
                    Position = 0,
                    Name = "documentTypeId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)> arg) => arg.Arguments.documentTypeId,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)> arg, global::System.Guid value) => arg.Arguments.documentTypeId = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)>, string[]>()
                {
                    // includes is optional, with a declared default of null, and the state also
                    // starts it at null. Leaving it unset therefore sends null to the interface
                    // method. It has neither IsRequired nor IsNonNullable set, unlike the Guid
                    // parameter.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)> arg) => arg.Arguments.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[] includes)> arg, string[] value) => arg.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Describes DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync, which takes a
        /// DateTime, a string array and a Boolean and returns the same mapping list type as shape
        /// 86. The three-element tuple here must match __CreateMethodParameters_IApiHub_87 field
        /// for field.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_87_DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync()
        {
            // The argument state starts at (default DateTime, null, false), and its count of 3
            // equals the tuple length. The invoker passes dateTime, includes and includeDeleted in
            // that order. Reordering the tuple fields without also changing the invoker, the
            // getters and the setters would send values to the wrong parameters.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>()
            {
                // The reflection lookup needs the exact sequence DateTime, string[], Boolean.
                // Adding, removing or retyping a parameter on the interface makes
                // MethodBaseFactory and all three ReflectionInfoFactory delegates yield null until
                // the type array is updated to match.
                Name = "DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentTypeDocumentStatusMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_87,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(global::System.Boolean)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)>((default(global::System.DateTime), null, false), 3, 1ul),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>(target!.DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(state.Arguments.dateTime, state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for GetUpdatedSinceAsync. The Position values 0, 1 and
        /// 2 equal the tuple field order and the indexes used with GetParameters.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_87()
        {
            // A new array is allocated per call, so callers do not share the same parameter array
            // instance.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)>, global::System.DateTime>()
                {
                    // dateTime is the single required parameter and is flagged non-nullable. If it
                    // is never set, default(DateTime) from the initial state is what reaches the
                    // interface method.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)> arg) => arg.Arguments.dateTime,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)> arg, global::System.DateTime value) => arg.Arguments.dateTime = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(global::System.Boolean)], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)>, string[]>()
                {
                    // includes has the same optional, null-default description as in the other
                    // shapes. In this state it sits in the middle tuple slot, so its getter and
                    // setter touch Arguments.includes at index 1.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)> arg) => arg.Arguments.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)> arg, string[] value) => arg.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(global::System.Boolean)], null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>()
                {
                    // includeDeleted declares HasDefaultValue but sets no DefaultValue entry. The
                    // state begins with false, so a call that omits it passes false. ParameterType
                    // refers to the Boolean shape held by the provider.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)> arg) => arg.Arguments.includeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)> arg, global::System.Boolean value) => arg.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(global::System.Boolean)], null)?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Describes Driver_FindByIdAsync, whose result is a single Driver rather than a list. The
        /// Guid parameter is named seriesId in the tuple, shape and invoker. Every one of those
        /// uses must stay in step, since the getter, setter and invoker refer to the tuple field by
        /// that name.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_88_Driver_FindByIdAsync()
        {
            // The state begins at (default Guid, null) with a count of 2. The invoker wraps the
            // interface call's result in a ValueTask of Driver, so ReturnType points at the Driver
            // shape rather than a list shape.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)>, global::Shared.Common.Entities.Driver>()
            {
                // As with the other shapes, the Name string and the GetMethod lookup string are
                // independent. The lookup matches only a method taking Guid then string[].
                Name = "Driver_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_88,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)>((default(global::System.Guid), null), 2, 1ul),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Driver>(target!.Driver_FindByIdAsync(state.Arguments.seriesId, state.Arguments.includes)),
            };
        }

        /// <summary>
        /// Produces the seriesId and includes shapes. Their positions and GetParameters indexes are
        /// 0 and 1, in the same order as the tuple.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_88()
        {
            // Each call yields a newly allocated array of two shapes.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)>, global::System.Guid>()
                {
                    // seriesId is required and non-nullable, and its Setter writes through the ref
                    // state. ReflectionInfoFactory uses null-conditional access, so a failed
                    // method lookup gives null here instead of throwing. Once the method is found,
                    // a GetParameters index beyond the parameter count would throw instead.
                    Position = 0,
                    Name = "seriesId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)> arg) => arg.Arguments.seriesId,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)> arg, global::System.Guid value) => arg.Arguments.seriesId = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)>, string[]>()
                {
                    // includes is optional with a null default, matching the null placed in the
                    // second tuple slot by ArgumentStateConstructor.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)> arg) => arg.Arguments.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[] includes)> arg, string[] value) => arg.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Describes Driver_FindByCodeAsync, which looks a Driver up by a string code plus an
        /// optional includes array. Both tuple elements are reference types here, so the initial
        /// state holds two nulls.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_89_Driver_FindByCodeAsync()
        {
            // ArgumentStateConstructor seeds (null, null) with a count of 2. The invoker forwards
            // code and includes directly, so an unset code reaches the interface method as null.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)>, global::Shared.Common.Entities.Driver>()
            {
                // The lookup type array is string then string[]. That distinguishes this overload
                // from Driver_FindByIdAsync even though both take includes second.
                Name = "Driver_FindByCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_89,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string[])], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)>((null, null), 2, 1ul),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Driver>(target!.Driver_FindByCodeAsync(state.Arguments.code, state.Arguments.includes)),
            };
        }

        /// <summary>
        /// Builds the code and includes shapes. Their order must match the string-then-array tuple
        /// and the GetParameters indexes 0 and 1.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_89()
        {
            // A fresh two-element array is returned each time.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)>, string>()
                {
                    // code is described as required and non-nullable, with DefaultValue set to
                    // null but no HasDefaultValue flag. These flags describe the parameter and do
                    // not change the state: the Setter stores whatever string it receives,
                    // including null.
                    Position = 0,
                    Name = "code",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)> arg) => arg.Arguments.code,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)> arg, string value) => arg.Arguments.code = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)>, string[]>()
                {
                    // includes is the second, optional parameter, described with a null default.
                    // It has the same getter and setter pattern as the other includes shapes,
                    // bound to this method's tuple type.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)> arg) => arg.Arguments.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[] includes)> arg, string[] value) => arg.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Describes Driver_GetAllAsync, whose two parameters are both optional. It returns a List
        /// of Driver and has no identifying argument, unlike the FindBy shapes.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_90_Driver_GetAllAsync()
        {
            // The state starts at (null, false) with a count of 2, and its final constructor value
            // is 0ul rather than the 1ul used by the shapes that have a required first parameter.
            // The invoker forwards includes and includeDeleted in tuple order.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Driver>>()
            {
                // The lookup signature here is string[] then Boolean. Because includes comes
                // first, its GetParameters index is 0 in this method rather than 1.
                Name = "Driver_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_90,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string[]), typeof(global::System.Boolean)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)>((null, false), 2, 0ul),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Driver>>(target!.Driver_GetAllAsync(state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Returns the includes and includeDeleted shapes at positions 0 and 1, with includes first
        /// to match this method's tuple.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_90()
        {
            // Each call allocates a new two-element array.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)>, string[]>()
                {
                    // includes is at Position 0 here, so its ReflectionInfoFactory reads
                    // GetParameters()[0]. Copying a parameter shape from another method without
                    // changing the index would describe the wrong parameter.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)> arg) => arg.Arguments.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)> arg, string[] value) => arg.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string[]), typeof(global::System.Boolean)], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>()
                {
                    // includeDeleted is non-nullable and declares a default without a DefaultValue
                    // entry. Omitting it leaves the false seeded by ArgumentStateConstructor.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)> arg) => arg.Arguments.includeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, global::System.Boolean includeDeleted)> arg, global::System.Boolean value) => arg.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string[]), typeof(global::System.Boolean)], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Describes Driver_GetUpdatedSinceAsync, which has the same DateTime, string[] and Boolean
        /// signature as the mapping variant but returns a List of Driver. Its parameters come from
        /// __CreateMethodParameters_IApiHub_91, following the shared suffix scheme.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_91_Driver_GetUpdatedSinceAsync()
        {
            // The state begins at (default DateTime, null, false) with a count of 3. The invoker
            // forwards all three tuple fields in order and wraps the result in a ValueTask of the
            // Driver list.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Driver>>()
            {
                // The name and the exact DateTime, string[], Boolean type array must both follow
                // the interface method. Otherwise MethodBaseFactory resolves to null instead of
                // the method.
                Name = "Driver_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_91,
                MethodBaseFactory = () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Driver_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(global::System.Boolean)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)>((default(global::System.DateTime), null, false), 3, 1ul),
                MethodInvoker = static (ref global::Shared.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Driver>>(target!.Driver_GetUpdatedSinceAsync(state.Arguments.dateTime, state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }
    }
}
