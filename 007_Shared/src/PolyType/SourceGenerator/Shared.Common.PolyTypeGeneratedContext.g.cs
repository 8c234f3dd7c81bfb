namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the generated shape for type <see cref="global::Shared.Common.Entities.DocumentStatusChange"/>
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.DocumentStatusChange> DocumentStatusChange => __DocumentStatusChange ?? __Init_Singleton(ref __DocumentStatusChange, __Create_DocumentStatusChange());

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentStatus()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentStatus)obj).Code,
                    Setter = static (ref obj, val) => ((global::Shared.Common.Entities.DocumentStatus)obj).Code = val!,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.DocumentStatus)).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    Position = 1,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentStatus)obj).Description,
                    Setter = static (ref obj, val) => ((global::Shared.Common.Entities.DocumentStatus)obj).Description = val!,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.DocumentStatus)).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    Position = 2,
                    Name = "Color",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentStatus)obj).Color,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.DocumentStatus)).GetProperty("Color", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Guid?>
                {
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id,
                    Setter = static (ref obj, val) => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Guid?>
                {
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                    Setter = static (ref obj, val) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Guid?>
                {
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                    Setter = static (ref obj, val) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.DateTime>
                {
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                    Setter = static (ref obj, val) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.DateTime>
                {
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                    Setter = static (ref obj, val) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, bool>
                {
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                    Setter = static (ref obj, val) => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentStatus()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentStatus, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentStatus(),
                MethodBaseFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.DocumentStatus)).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.DocumentStatusChange> __Create_DocumentStatusChange()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>
            {
                PropertiesFactory = __CreateProperties_DocumentStatusChange,
                ConstructorFactory = __CreateConstructor_DocumentStatusChange,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)objectShape).Provider = this;
            return objectShape;
        }
    }
}
