#nullable enable annotations

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentStatusChange()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "DocumentId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).DocumentId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).DocumentId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("DocumentId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "OldDocumentStatusId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).OldDocumentStatusId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).OldDocumentStatusId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("OldDocumentStatusId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "NewDocumentStatusId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).NewDocumentStatusId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).NewDocumentStatusId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("NewDocumentStatusId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.DateTime>
                {
                    Position = 3,
                    Name = "ChangedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).ChangedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).ChangedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("ChangedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "ChangedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).ChangedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).ChangedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("ChangedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::Shared.Common.Entities.DocumentStatus>
                {
                    Position = 5,
                    Name = "OldDocumentStatus",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DocumentStatus,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).OldDocumentStatus,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).OldDocumentStatus = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("OldDocumentStatus", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.DocumentStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::Shared.Common.Entities.DocumentStatus>
                {
                    Position = 6,
                    Name = "NewDocumentStatus",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DocumentStatus,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).NewDocumentStatus,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).NewDocumentStatus = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("NewDocumentStatus", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.DocumentStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).Id = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).CreatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).UpdatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.DateTime>
                {
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).CreatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.DateTime>
                {
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).UpdatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, bool>
                {
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentStatusChange)obj).IsDeleted = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_DocumentStatusChange()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentStatusChange, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentStatusChange(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentType> DocumentType
            => __DocumentType ?? __Init_Singleton(ref __DocumentType, __Create_DocumentType());

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentType> __Create_DocumentType()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentType>
            {
                PropertiesFactory = __CreateProperties_DocumentType,
                ConstructorFactory = __CreateConstructor_DocumentType,
            };
            objectShape.Provider = this;
            return objectShape;
        }
    }
}
