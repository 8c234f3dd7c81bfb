#pragma warning disable 8281

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_431_JalmeRel_UpdatePackagingPrintSettingsAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>, global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>()
        {
            Name = "JalmeRel_UpdatePackagingPrintSettingsAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = JalmeRelPackagingPrintSettingsUpdateResult,
            ParametersFactory = __CreateMethodParameters_IApiHub_431,
            MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("JalmeRel_UpdatePackagingPrintSettingsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: [typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest)], modifiers: null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>((global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest)default!, 1, 1ul),
            MethodInvoker = static (obj, state) => ((global::Shared.Interfaces.IApiHub)obj).JalmeRel_UpdatePackagingPrintSettingsAsync(state.Arguments),
        };
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_431() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>, global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>
            {
                Position = 0,
                Name = "request",
                ParameterType = JalmeRelPackagingPrintSettingsUpdateRequest,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest> state) => state.Arguments,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest> state, global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("JalmeRel_UpdatePackagingPrintSettingsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: [typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest)], modifiers: null)?.GetParameters()[0],
            },
        };
        public global::PolyType.Abstractions.ITypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>> IEnumerable_Guid => __IEnumerable_Guid ?? __Init_Singleton(ref __IEnumerable_Guid, __Create_IEnumerable_Guid());
        private global::PolyType.Abstractions.ITypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>> __Create_IEnumerable_Guid()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.Guid>
            {
                ElementTypeFactory = () => Guid,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
                ParameterizedConstructor = static args => global::PolyType.ReflectionHelpers.ReflectionHelpers.ConvertEnumerable<global::System.Guid, global::System.Guid, global::System.Collections.Generic.IEnumerable<global::System.Guid>>(args),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.IEnumerable<global::System.Guid> obj) => obj,
                Rank = 1,
            };

            result.Provider = this;
            return result;
        }
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> InfeedTypeCode => __InfeedTypeCode ?? __Init_Singleton(ref __InfeedTypeCode, __Create_InfeedTypeCode());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> __Create_InfeedTypeCode()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.InfeedTypeCode, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_InfeedTypeCode(),
            };

            result.Provider = this;
            return result;

            static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_InfeedTypeCode()
            {
                var result = new global::System.Collections.Generic.Dictionary<string, int>();
                result["Accumulator"] = (int)global::Shared.Common.Enums.InfeedTypeCode.Accumulator;
                result["Loader"] = (int)global::Shared.Common.Enums.InfeedTypeCode.Loader;
                return result;
            }

        }

        public global::PolyType.Abstractions.ITypeShape<int> Int32 => __Int32 ?? __Init_Singleton(ref __Int32, __Create_Int32());
        private global::PolyType.Abstractions.ITypeShape<int> __Create_Int32()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<int>();
            result.Provider = this;
            return result;
        }
        public global::PolyType.Abstractions.ITypeShape<long> Int64 => __Int64 ?? __Init_Singleton(ref __Int64, __Create_Int64());
        private global::PolyType.Abstractions.ITypeShape<long> __Create_Int64()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<long>();
            result.Provider = this;
            return result;
        }
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.InventoryFilter> InventoryFilter => __InventoryFilter ?? __Init_Singleton(ref __InventoryFilter, __Create_InventoryFilter());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.InventoryFilter> __Create_InventoryFilter()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>
            {
                PropertiesFactory = __CreateProperties_InventoryFilter,
                ConstructorFactory = __CreateConstructor_InventoryFilter,
            };

            result.Provider = this;
            return result;
        }
    }
}
