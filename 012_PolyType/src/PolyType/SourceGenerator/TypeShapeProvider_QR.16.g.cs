namespace PolyType.SourceGenerator
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Reflection;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

#nullable disable
#pragma warning disable CS0618 // Type or member is obsolete. This suppression is required to suppress usages of symbols marked as deprecated.
#pragma warning disable IDE0079 // Remove unnecessary suppression
#pragma warning disable IDE0060 // Remove unused parameter
#pragma warning disable IDE0161 // Convert to file-scoped namespace
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1306 // Field names should begin with lower-case letter
#pragma warning disable SA1309 // Field names should not begin with underscore
#pragma warning disable SA1312 // Variable names should begin with lower-case letter
#pragma warning disable SA1649 // File name should match first type name

    /// <summary>
    /// Provides a <typeparamref cref="PolyType.SourceGenModel.TypeShapeProvider"/> implementation that includes generated shapes for all required types.
    /// </summary>
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateConstructorParameters_ProductionState()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, string>
                {
                    Position = 0,
                    Name = "Code",
                    ParameterType = this.String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static (ref state) => state.Arguments.__p0,
                    Setter = static (ref state, value) => state.Arguments.__p0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Code", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null),
                },
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, string>
                {
                    Position = 1,
                    Name = "Name",
                    ParameterType = this.String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static (ref state) => state.Arguments.__p1,
                    Setter = static (ref state, value) => state.Arguments.__p1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null),
                },
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, string>
                {
                    Position = 2,
                    Name = "Color",
                    ParameterType = this.String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static (ref state) => state.Arguments.__p2,
                    Setter = static (ref state, value) => state.Arguments.__p2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Color", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), [], null),
                },
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "Id",
                    ParameterType = this.Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.__p3,
                    Setter = static (ref state, value) => state.Arguments.__p3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                },
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "CreatedByUserId",
                    ParameterType = this.Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.__p4,
                    Setter = static (ref state, value) => state.Arguments.__p4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                },
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "UpdatedByUserId",
                    ParameterType = this.Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.__p5,
                    Setter = static (ref state, value) => state.Arguments.__p5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                },
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, global::System.DateTime>
                {
                    Position = 6,
                    Name = "CreatedAt",
                    ParameterType = this.DateTime,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.__p6,
                    Setter = static (ref state, value) => state.Arguments.__p6 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), [], null),
                },
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, global::System.DateTime>
                {
                    Position = 7,
                    Name = "UpdatedAt",
                    ParameterType = this.DateTime,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.__p7,
                    Setter = static (ref state, value) => state.Arguments.__p7 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), [], null),
                },
                new SourceGenParameterShape<SmallArgumentState<(string __p0, string __p1, string __p2, global::System.Nullable<global::System.Guid> __p3, global::System.Nullable<global::System.Guid> __p4, global::System.Nullable<global::System.Guid> __p5, global::System.DateTime __p6, global::System.DateTime __p7, bool __p8)>, bool>
                {
                    Position = 8,
                    Name = "IsDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.__p8,
                    Setter = static (ref state, value) => state.Arguments.__p8 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), [], null),
                }
            };
        }

        public ITypeShape<global::Shared.Common.Entities.ProductPackaging> ProductPackaging { get => this.__ProductPackaging ?? this.__Init_Singleton(ref this.__ProductPackaging, this.__Create_ProductPackaging()); }

        private ITypeShape<global::Shared.Common.Entities.ProductPackaging> __Create_ProductPackaging()
        {
            return new SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>
            {
                PropertiesFactory = __CreateProperties_ProductPackaging,
                ConstructorFactory = __CreateConstructor_ProductPackaging,
                Provider = this,
            };
        }
    }
}
