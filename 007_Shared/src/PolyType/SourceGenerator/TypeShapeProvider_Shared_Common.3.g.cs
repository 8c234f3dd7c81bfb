namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private ITypeShape<global::Shared.Common.Filters.CarrierFilter>? __CarrierFilter;

        private ITypeShape<global::Shared.Common.ValueObjects.CarrierType>? __CarrierType;

        private ITypeShape<global::Shared.Common.Enums.CarrierTypeCode>? __CarrierTypeCode;

        private ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>? __JalmeRelPackagingPrintSettingsUpdateRequest;

        /// <summary>
        /// Generates a type shape model for Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch.
        /// </summary>
        public ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> BomPatch { get; }

        /// <summary>
        /// Generates a type shape model for Shared.Common.Entities.Carrier.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Carrier> Carrier { get; }

        /// <summary>
        /// Generates a type shape model for int.
        /// </summary>
        public ITypeShape<int> Int32 { get; }

        /// <summary>
        /// Generates a type shape model for global::System.Collections.Generic.List&lt;Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch&gt;.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>> List_BomPatch { get; }

        /// <summary>
        /// Generates a type shape model for global::System.Collections.Generic.List&lt;Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch&gt;.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>> List_LocationPatch { get; }

        /// <summary>
        /// Generates a type shape model for global::System.Collections.Generic.List&lt;Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch&gt;.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>> List_TerminalPatch { get; }

        /// <summary>
        /// Generates a type shape model for Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch.
        /// </summary>
        public ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> LocationPatch { get; }

        /// <summary>
        /// Generates a type shape model for global::System.Nullable&lt;bool&gt;.
        /// </summary>
        public ITypeShape<bool?> Nullable_Boolean { get; }

        /// <summary>
        /// Generates a type shape model for string.
        /// </summary>
        public ITypeShape<string> String { get; }

        /// <summary>
        /// Generates a type shape model for Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch.
        /// </summary>
        public ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> TerminalPatch { get; }
        
        private static SourceGenAttributeInfo[] __AttributeFactory_Carrier_CarrierType() =>
        [
            new SourceGenAttributeInfo { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false },
        ];
        
        private IConstructorShape __CreateConstructor_Carrier()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.Carrier, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Carrier>)Carrier,
				DefaultConstructor = static () => new global::Shared.Common.Entities.Carrier(),
				MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetConstructor(
					global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, 
					null, 
					global::System.Type.EmptyTypes, 
					null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets a type shape model for Shared.Common.Filters.CarrierFilter.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.CarrierFilter> CarrierFilter => __CarrierFilter ?? __Init_Singleton(ref __CarrierFilter, __Create_CarrierFilter());
        
        private ITypeShape<global::Shared.Common.Filters.CarrierFilter> __Create_CarrierFilter()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Shared.Common.Filters.CarrierFilter>
            {
                PropertiesFactory = __CreateProperties_CarrierFilter,
                ConstructorFactory = __CreateConstructor_CarrierFilter,
                Provider = this,
            };
            
            
            return objectShape;
        }
        
        private IPropertyShape[] __CreateProperties_CarrierFilter()
        {
            return
            [
                new SourceGenPropertyShape<global::Shared.Common.Filters.CarrierFilter, bool?>
                {
                    Position = 0,
                    Name = "IsActive",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.CarrierFilter>)CarrierFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Shared.Common.Filters.CarrierFilter obj) => obj.IsActive,
                    Setter = static (ref global::Shared.Common.Filters.CarrierFilter obj, bool? value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.CarrierFilter).GetProperty(
                        "IsActive",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(bool?),
                        global::System.Type.EmptyTypes,
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            ];
        }
        
        private IConstructorShape __CreateConstructor_CarrierFilter()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Filters.CarrierFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.CarrierFilter>)CarrierFilter,
				DefaultConstructor = static () => new global::Shared.Common.Filters.CarrierFilter(),
				MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.CarrierFilter).GetConstructor(
					global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, 
					null, 
					global::System.Type.EmptyTypes, 
					null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets a type shape model for Shared.Common.ValueObjects.CarrierType.
        /// </summary>
        public ITypeShape<global::Shared.Common.ValueObjects.CarrierType> CarrierType => __CarrierType ?? __Init_Singleton(ref __CarrierType, __Create_CarrierType());
        
        private ITypeShape<global::Shared.Common.ValueObjects.CarrierType> __Create_CarrierType()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.CarrierType>
            {
                PropertiesFactory = __CreateProperties_CarrierType,
                IsRecordType = true,
                Provider = this,
            };
            
            
            return objectShape;
        }
        
        private IPropertyShape[] __CreateProperties_CarrierType()
        {
            return
            [
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.CarrierType, global::Shared.Common.Enums.CarrierTypeCode>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.CarrierType>)CarrierType,
                    PropertyType = CarrierTypeCode,
                    Getter = static (ref global::Shared.Common.ValueObjects.CarrierType obj) => obj.Code,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.CarrierType).GetProperty(
                        "Code",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::Shared.Common.Enums.CarrierTypeCode),
                        global::System.Type.EmptyTypes,
                        null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.CarrierType, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.CarrierType>)CarrierType,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.ValueObjects.CarrierType obj) => obj.Name,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.CarrierType).GetProperty(
                        "Name",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(string),
                        global::System.Type.EmptyTypes,
                        null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
        }

        /// <summary>
        /// Gets a type shape model for Shared.Common.Enums.CarrierTypeCode.
        /// </summary>
        public ITypeShape<global::Shared.Common.Enums.CarrierTypeCode> CarrierTypeCode => __CarrierTypeCode ?? __Init_Singleton(ref __CarrierTypeCode, __Create_CarrierTypeCode());
        
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_CarrierTypeCode() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            ["External"] = 1,
            ["Internal"] = 0,
        };
        
        private ITypeShape<global::Shared.Common.Enums.CarrierTypeCode> __Create_CarrierTypeCode()
        {
            var enumShape = new SourceGenEnumTypeShape<global::Shared.Common.Enums.CarrierTypeCode, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_CarrierTypeCode(),
                Provider = this,
            };

            return enumShape;
        }

        /// <summary>
        /// Gets a type shape model for Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.
        /// </summary>
        public ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest> JalmeRelPackagingPrintSettingsUpdateRequest => __JalmeRelPackagingPrintSettingsUpdateRequest ?? __Init_Singleton(ref __JalmeRelPackagingPrintSettingsUpdateRequest, __Create_JalmeRelPackagingPrintSettingsUpdateRequest());
        
        private ITypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest> __Create_JalmeRelPackagingPrintSettingsUpdateRequest()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>
            {
                PropertiesFactory = __CreateProperties_JalmeRelPackagingPrintSettingsUpdateRequest,
                ConstructorFactory = __CreateConstructor_JalmeRelPackagingPrintSettingsUpdateRequest,
                IsRecordType = true,
                Provider = this,
            };
            
            
            return objectShape;
        }
        
        private IPropertyShape[] __CreateProperties_JalmeRelPackagingPrintSettingsUpdateRequest()
        {
            return
            [
                new SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>>
                {
                    Position = 0,
                    Name = "Boms",
                    DeclaringType = (IObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>)JalmeRelPackagingPrintSettingsUpdateRequest,
                    PropertyType = List_BomPatch,
                    Getter = static (ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest obj) => obj.Boms,
                    MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Boms",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>),
                        global::System.Type.EmptyTypes,
                        null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>>
                {
                    Position = 1,
                    Name = "Locations",
                    DeclaringType = (IObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>)JalmeRelPackagingPrintSettingsUpdateRequest,
                    PropertyType = List_LocationPatch,
                    Getter = static (ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest obj) => obj.Locations,
                    MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Locations",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>),
                        global::System.Type.EmptyTypes,
                        null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>
                {
                    Position = 2,
                    Name = "Terminals",
                    DeclaringType = (IObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>)JalmeRelPackagingPrintSettingsUpdateRequest,
                    PropertyType = List_TerminalPatch,
                    Getter = static (ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest obj) => obj.Terminals,
                    MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Terminals",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>),
                        global::System.Type.EmptyTypes,
                        null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
        }
        
        private IConstructorShape __CreateConstructor_JalmeRelPackagingPrintSettingsUpdateRequest()
        {
            return new SourceGenConstructorShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)>>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>)JalmeRelPackagingPrintSettingsUpdateRequest,
                ParametersFactory = __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateRequest,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)>(default, 3, 0),
				ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)> state) =>
                {
                    var (boms, locations, terminals) = state.Arguments;
                    return new global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest(
                        boms,
                        locations,
                        terminals);
                },
				MethodBaseFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetConstructor(
					global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, 
					null, 
					global::System.Type.EmptyTypes, 
					null),
                IsPublic = true,
            };
        }
        
    }
}
