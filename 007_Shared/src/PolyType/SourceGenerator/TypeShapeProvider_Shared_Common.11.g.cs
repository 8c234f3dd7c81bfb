#pragma warning disable CS8794, CS8774, SYSLIB1219, SYSLIB1220 // Suppress warnings about matching non-virtual methods designated by attributes.
#pragma warning disable IL2026, IL2067 // Suppress reflection-based trimming warnings.
#pragma warning disable IL3050 // Suppress AOT warnings.
namespace PolyType.SourceGenerator
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using Abstractions;
    using SourceGenModel;

    [GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        public ITypeShape<string[]> Array_String { get; }
        public ITypeShape<global::Shared.Common.Entities.Document> Document { get; }
        public ITypeShape<global::System.Guid> Guid { get; }
        public ITypeShape<global::Shared.Interfaces.IApiHub> IApiHub { get; }
        public ITypeShape<int> Int32 { get; }
        public ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>> PaginatedResult_Document { get; }
        public ITypeShape<string> String { get; }

        private IMethodShape __CreateMethod_IApiHub_62_Document_FindByIdAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid documentId, string[] includes)>, global::Shared.Common.Entities.Document>
            {
                Name = "Document_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_62,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid documentId, string[] includes)>((default, null), 2, 1UL), MethodInvoker = k.ejg ??= new MethodInvoker<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid documentId, string[] includes)>, global::Shared.Common.Entities.Document>(k.all.uiz),
            };

        private IParameterShape[] __CreateMethodParameters_IApiHub_62()
            =>
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid documentId, string[] includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "documentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = k.ejh ??= k.all.uja,
                    Setter = k.eji ??= k.all.ujb,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0]
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid documentId, string[] includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = k.ejk ??= k.all.ujd,
                    Setter = k.ejl ??= k.all.uje,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1]
                },
            ];

        private IMethodShape __CreateMethod_IApiHub_63_Document_FindByProductionBatchIdAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid productionBatchId, string[] includes)>, global::Shared.Common.Entities.Document>
            {
                Name = "Document_FindByProductionBatchIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_63,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByProductionBatchIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid productionBatchId, string[] includes)>((default, null), 2, 1UL), MethodInvoker = k.ejp ??= new MethodInvoker<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid productionBatchId, string[] includes)>, global::Shared.Common.Entities.Document>(k.all.uji),
            };

        private IParameterShape[] __CreateMethodParameters_IApiHub_63()
            =>
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid productionBatchId, string[] includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "productionBatchId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = k.ejq ??= k.all.ujj,
                    Setter = k.ejr ??= k.all.ujk,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByProductionBatchIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0]
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid productionBatchId, string[] includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = k.ejt ??= k.all.ujm,
                    Setter = k.eju ??= k.all.ujn,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByProductionBatchIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1]
                },
            ];

        private IMethodShape __CreateMethod_IApiHub_64_Document_FindByBarcodeAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(string barcode, string[] includes)>, global::Shared.Common.Entities.Document>
            {
                Name = "Document_FindByBarcodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_64,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByBarcodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(string barcode, string[] includes)>((null, null), 2, 1UL), MethodInvoker = k.ejy ??= new MethodInvoker<global::Shared.Interfaces.IApiHub, SmallArgumentState<(string barcode, string[] includes)>, global::Shared.Common.Entities.Document>(k.all.ujr),
            };

        private IParameterShape[] __CreateMethodParameters_IApiHub_64()
            =>
            [
                new SourceGenParameterShape<SmallArgumentState<(string barcode, string[] includes)>, string>
                {
                    Position = 0,
                    Name = "barcode",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = k.ejz ??= k.all.ujs,
                    Setter = k.eka ??= k.all.ujt,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByBarcodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string[])], null)?.GetParameters()[0]
                },
                new SourceGenParameterShape<SmallArgumentState<(string barcode, string[] includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = k.ekc ??= k.all.ujv,
                    Setter = k.ekd ??= k.all.ujw,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByBarcodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string[])], null)?.GetParameters()[1]
                },
            ];

        private IMethodShape __CreateMethod_IApiHub_65_Document_FindByRelatedDocumentIdAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid id, string[] includes)>, global::Shared.Common.Entities.Document>
            {
                Name = "Document_FindByRelatedDocumentIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_65,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByRelatedDocumentIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid id, string[] includes)>((default, null), 2, 1UL), MethodInvoker = k.ekh ??= new MethodInvoker<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid id, string[] includes)>, global::Shared.Common.Entities.Document>(k.all.uka),
            };

        private IParameterShape[] __CreateMethodParameters_IApiHub_65()
            =>
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid id, string[] includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = k.eki ??= k.all.ukb,
                    Setter = k.ekj ??= k.all.ukc,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByRelatedDocumentIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0]
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid id, string[] includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = k.ekl ??= k.all.uke,
                    Setter = k.ekm ??= k.all.ukf,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_FindByRelatedDocumentIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1]
                },
            ];

        private IMethodShape __CreateMethod_IApiHub_66_Document_GetPaginatedAsync()
            => new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(int pageNumber, int pageSize, string search, string[] includes)>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>>
            {
                Name = "Document_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_66,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(int pageNumber, int pageSize, string search, string[] includes)>((0, 0, null, null), 4, 3UL), MethodInvoker = k.ekq ??= new MethodInvoker<global::Shared.Interfaces.IApiHub, SmallArgumentState<(int pageNumber, int pageSize, string search, string[] includes)>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>>(k.all.ukj),
            };

        private IParameterShape[] __CreateMethodParameters_IApiHub_66()
            =>
            [
                new SourceGenParameterShape<SmallArgumentState<(int pageNumber, int pageSize, string search, string[] includes)>, int>
                {
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = k.ekr ??= k.all.ukk,
                    Setter = k.eks ??= k.all.ukl,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(string[])], null)?.GetParameters()[0]
                },
                new SourceGenParameterShape<SmallArgumentState<(int pageNumber, int pageSize, string search, string[] includes)>, int>
                {
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = k.eku ??= k.all.ukn,
                    Setter = k.ekv ??= k.all.uko,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(string[])], null)?.GetParameters()[1]
                },
                new SourceGenParameterShape<SmallArgumentState<(int pageNumber, int pageSize, string search, string[] includes)>, string>
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = k.ekx ??= k.all.ukq,
                    Setter = k.eky ??= k.all.ukr,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(string[])], null)?.GetParameters()[2]
                },
                new SourceGenParameterShape<SmallArgumentState<(int pageNumber, int pageSize, string search, string[] includes)>, string[]>
                {
                    Position = 3,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = k.ela ??= k.all.ukt,
                    Setter = k.elb ??= k.all.uku,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(string[])], null)?.GetParameters()[3]
                },
            ];
    }
}
#pragma warning restore CS8794, CS8774, SYSLIB1219, SYSLIB1220 // Restore warnings.
#pragma warning restore IL2026, IL2067 // Restore reflection-based trimming warnings.
#pragma warning restore IL3050 // Restore AOT warnings.
