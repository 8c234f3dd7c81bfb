#nullable enable

using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using global::System;
using global::System.Buffers;
using global::System.Collections;
using global::System.Collections.Frozen;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Reflection;
using global::System.Text;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_DocumentStatus()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).Code,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatus)obj).Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatus).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    Position = 1,
                    Name = "Description",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).Description,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatus)obj).Description = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatus).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    Position = 2,
                    Name = "Color",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).Color,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatus).GetProperty("Color", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatus)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatus)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatus)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.DateTime>
                {
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatus)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.DateTime>
                {
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatus)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, bool>
                {
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatus)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatus)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private IConstructorShape __CreateConstructor_DocumentStatus()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.DocumentStatus, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentStatus(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatus).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.Entities.DocumentStatusChange> DocumentStatusChange => __DocumentStatusChange ?? __Init_Singleton(ref __DocumentStatusChange, __Create_DocumentStatusChange());

        private ITypeShape<global::Shared.Common.Entities.DocumentStatusChange> __Create_DocumentStatusChange()
        {
            var typeShape = new SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>
            {
                PropertiesFactory = __CreateProperties_DocumentStatusChange,
                ConstructorFactory = __CreateConstructor_DocumentStatusChange,
            };
            typeShape.Provider = this;
            return typeShape;
        }
    }
}
