/*
 * Builds PolyType shape metadata for three types: a packaging print settings update request, its
 * result record, and the Company entity. Each public shape property creates its shape lazily and
 * keeps it in a backing field through __Init_Singleton. Object shapes receive their property and
 * constructor lists as factory delegates, and those lists point back to the owning shape through
 * the same public property. During construction, argument values are held in a SmallArgumentState
 * over a ValueTuple with one item per parameter. Parameter Setters fill the items, Getters read
 * them, and the constructor delegate reads them in tuple order. Reflection lookups are wrapped in
 * factories, so reflection runs only when a consumer asks for the MemberInfo.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes the request's three list properties as MemberInitializer parameters: they are
        /// set as properties on the object rather than passed as constructor arguments. All three
        /// share one argument state type, a ValueTuple of the BomPatch, LocationPatch and
        /// TerminalPatch lists. Each ReflectionInfoFactory looks up an instance property by name,
        /// public or not, with that exact list type and no index parameters (Type.EmptyTypes). If
        /// the property is renamed or its type changes, the lookup returns null.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateRequest() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>>
            {
                // Position 0 is bound to tuple slot Item1 by both the Getter and the Setter.
                // Reordering the parameters means changing Position, both lambdas and the
                // ValueTuple type argument together, or values end up in the wrong property.
                Position = 0,
                Name = "Boms",
                IsPublic = true,
                IsNonNullable = true,
                ParameterType = this.List_BomPatch,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                DefaultValue = null,
                Getter = static (ref state) => state.Arguments.Item1,
                ReflectionInfoFactory = () =>
                    typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Boms",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>),
                        global::System.Type.EmptyTypes,
                        null),
                Setter = static (ref state, value) => state.Arguments.Item1 = value
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>>
            {
                // Position 1 reads and writes Item2, the LocationPatch list. Its element shape
                // comes from this provider's List_LocationPatch property.
                Position = 1,
                Name = "Locations",
                IsPublic = true,
                IsNonNullable = true,
                ParameterType = this.List_LocationPatch,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                DefaultValue = null,
                Getter = static (ref state) => state.Arguments.Item2,
                ReflectionInfoFactory = () =>
                    typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Locations",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>),
                        global::System.Type.EmptyTypes,
                        null),
                Setter = static (ref state, value) => state.Arguments.Item2 = value
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>
            {
                // Position 2 maps to Item3, the last of the three tuple slots. It uses the
                // List_TerminalPatch shape and the property named "Terminals".
                Position = 2,
                Name = "Terminals",
                IsPublic = true,
                IsNonNullable = true,
                ParameterType = this.List_TerminalPatch,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                DefaultValue = null,
                Getter = static (ref state) => state.Arguments.Item3,
                ReflectionInfoFactory = () =>
                    typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Terminals",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>),
                        global::System.Type.EmptyTypes,
                        null),
                Setter = static (ref state, value) => state.Arguments.Item3 = value
            },
        };

        /// <summary>
        /// Returns the cached shape when the backing field is non-null. Otherwise
        /// __Create_JalmeRelPackagingPrintSettingsUpdateResult is evaluated first, as an ordinary
        /// argument, and then handed to __Init_Singleton with the field by ref. So a new shape
        /// object is built every time the field is read as null.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult> JalmeRelPackagingPrintSettingsUpdateResult => __JalmeRelPackagingPrintSettingsUpdateResult ?? __Init_Singleton(ref __JalmeRelPackagingPrintSettingsUpdateResult, __Create_JalmeRelPackagingPrintSettingsUpdateResult());

        /// <summary>
        /// Builds the object shape for the result type and flags it as a record with IsRecordType.
        /// Provider = this makes lookups of related shapes, such as List_Guid, resolve through this
        /// same provider instance.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult> __Create_JalmeRelPackagingPrintSettingsUpdateResult() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>
        {
            // Both factories are passed as method groups, so they are only run when the shape is
            // first inspected. This allows the property shapes to refer back to
            // this.JalmeRelPackagingPrintSettingsUpdateResult without endless recursion.
            PropertiesFactory = __CreateProperties_JalmeRelPackagingPrintSettingsUpdateResult,
            ConstructorFactory = __CreateConstructor_JalmeRelPackagingPrintSettingsUpdateResult,
            IsRecordType = true,
            Provider = this,
        };

        /// <summary>
        /// Creates the read-side property shapes for the result record, one for each Guid list. All
        /// three share the provider's List_Guid shape, and each Getter takes the instance by ref
        /// and returns the list reference directly. Each MemberInfoFactory is a static lambda that
        /// resolves the property by name and exact type. It returns null if no matching property
        /// exists.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_JalmeRelPackagingPrintSettingsUpdateResult() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Property Position 0, "UpdatedProductIds", has the same name and position as
                // constructor parameter 0 further down. The cast of DeclaringType goes through the
                // public accessor, which is already populated by the time this factory runs.
                Position = 0,
                Name = "UpdatedProductIds",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)this.JalmeRelPackagingPrintSettingsUpdateResult,
                PropertyType = this.List_Guid,
                Getter = static (ref obj) => obj.UpdatedProductIds,
                MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty("UpdatedProductIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Position 1, "UpdatedLocationIds", lines up with constructor parameter 1 and with
                // tuple slot Item2 in the argument state.
                Position = 1,
                Name = "UpdatedLocationIds",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)this.JalmeRelPackagingPrintSettingsUpdateResult,
                PropertyType = this.List_Guid,
                Getter = static (ref obj) => obj.UpdatedLocationIds,
                MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty("UpdatedLocationIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Position 2 is the last property. Its name and type match constructor parameter
                // 2, which fills Item3.
                Position = 2,
                Name = "UpdatedTerminalIds",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)this.JalmeRelPackagingPrintSettingsUpdateResult,
                PropertyType = this.List_Guid,
                Getter = static (ref obj) => obj.UpdatedTerminalIds,
                MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty("UpdatedTerminalIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true
            },
        };

        /// <summary>
        /// Describes how to build the result record through its three-list constructor.
        /// ArgumentStateConstructor starts from a default tuple, so all three lists are null until
        /// the parameter Setters assign them. ParameterizedConstructor then passes Item1, Item2 and
        /// Item3 as positional arguments in that order. For example, a list stored by the
        /// UpdatedLocationIds Setter in Item2 becomes the second constructor argument.
        /// MethodBaseFactory finds the constructor by its exact signature of three List&lt;Guid&gt;
        /// parameters.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_JalmeRelPackagingPrintSettingsUpdateResult() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>>
        {
            // The cast to IObjectTypeShape holds because
            // __Create_JalmeRelPackagingPrintSettingsUpdateResult always builds a
            // SourceGenObjectTypeShape.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)this.JalmeRelPackagingPrintSettingsUpdateResult,
            ParametersFactory = __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateResult,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>(default, 3, 7ul),
            ParameterizedConstructor = static (ref state) => new global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            MethodBaseFactory = () =>
                typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    null,
                    new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>) },
                    null),
            IsPublic = true,
        };

        /// <summary>
        /// Creates the constructor parameter shapes for the result record. Each one is a
        /// MethodParameter marked IsRequired and non-nullable, with no default value. Unlike the
        /// request's lambdas, the Setters here name their parameter types in full, but they do the
        /// same work: store the value in one tuple slot. ReflectionInfoFactory resolves the
        /// constructor again and takes GetParameters() at this parameter's index. The
        /// null-conditional yields null if the constructor is not found.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateResult() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Parameter 0 binds Item1 and reflects GetParameters()[0]. Position, tuple slot
                // and reflection index must all stay equal for this parameter.
                Position = 0,
                Name = "UpdatedProductIds",
                ParameterType = this.List_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>> state, global::System.Collections.Generic.List<global::System.Guid> value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = () =>
                    typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>) },
                        null)?.GetParameters()[0]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Parameter 1 uses Item2 in its Getter and Setter and index 1 in its reflection
                // lookup. A swap in the constructor signature would have to be made here, in the
                // tuple type and in ParameterizedConstructor.
                Position = 1,
                Name = "UpdatedLocationIds",
                ParameterType = this.List_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>> state, global::System.Collections.Generic.List<global::System.Guid> value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = () =>
                    typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>) },
                        null)?.GetParameters()[1]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>>, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Parameter 2 is the final slot. It writes Item3, which ParameterizedConstructor
                // passes as the third argument, and it reflects GetParameters()[2].
                Position = 2,
                Name = "UpdatedTerminalIds",
                ParameterType = this.List_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref state) => state.Arguments.Item3,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>> state, global::System.Collections.Generic.List<global::System.Guid> value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = () =>
                    typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>) },
                        null)?.GetParameters()[2]
            },
        };

        /// <summary>
        /// Lazily creates and caches the Company entity shape with the same null check and
        /// __Init_Singleton pattern used for the result type.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Company> Company => __Company ?? __Init_Singleton(ref __Company, __Create_Company());

        /// <summary>
        /// Builds the Company object shape. IsRecordType is not set here, so it keeps its default.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Company> __Create_Company() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Company>
        {
            // Passed as method groups, so the Company properties and constructor are only built
            // when a consumer first asks for them.
            PropertiesFactory = __CreateProperties_Company,
            ConstructorFactory = __CreateConstructor_Company,
            Provider = this,
        };
    }
}
