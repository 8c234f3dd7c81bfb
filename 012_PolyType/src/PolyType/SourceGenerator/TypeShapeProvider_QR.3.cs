/*
 * Builds the PolyType shape metadata for Document and DocumentLine. Each shape holds delegates
 * rather than finished data, so constructors, properties and reflection lookups are only produced
 * when a consumer asks for them.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Shared.Common.Entities;

namespace PolyType.SourceGenerator;

internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Document's constructor takes no parameters, so the shape uses EmptyArgumentState and creates
    /// instances with new(). The reflection lookup finds the parameterless constructor, public or
    /// not, only when requested.
    /// </summary>
    private IConstructorShape __CreateConstructor_Document() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Document, global::PolyType.SourceGenModel.EmptyArgumentState>() { DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Document>)Document, DefaultConstructor = () => new(), MethodBaseFactory = () => typeof(global::Shared.Common.Entities.Document).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null), IsPublic = true };
    /// <summary>
    /// The first read builds the shape and caches it in __DocumentLine through __Init_Singleton.
    /// Later reads return that cached instance.
    /// </summary>
    public ITypeShape<global::Shared.Common.Entities.DocumentLine> DocumentLine => __DocumentLine ?? __Init_Singleton(ref __DocumentLine, __Create_DocumentLine());
    private ITypeShape<global::Shared.Common.Entities.DocumentLine> __Create_DocumentLine() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentLine>()
    {
        // These are passed as method groups, so the property and constructor shapes are built on
        // demand.
        PropertiesFactory = __CreateProperties_DocumentLine,
        ConstructorFactory = __CreateConstructor_DocumentLine,
        Provider = this,
    };
}
