namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        #region global::Shared.Common.Entities.TerminalTemplate shape

        private IPropertyShape[] __CreateProperties_TerminalTemplate() => [
            #region Properties of global::Shared.Common.Entities.TerminalTemplate

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, string>
            {
                Position = 0,
                Name = "Name",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplate obj) => obj.Name,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplate obj, string? value) => obj.Name = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetProperty("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>
            {
                Position = 1,
                Name = "TerminalTemplateScreens",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                PropertyType = List_TerminalTemplateScreen,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplate obj) => obj.TerminalTemplateScreens,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplate obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>? value) => obj.TerminalTemplateScreens = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetProperty("TerminalTemplateScreens", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
            {
                Position = 2,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplate obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplate obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
            {
                Position = 3,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplate obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplate obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
            {
                Position = 4,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplate obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplate obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.DateTime>
            {
                Position = 5,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplate obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplate obj, global::System.DateTime value) => obj.CreatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.DateTime>
            {
                Position = 6,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplate obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplate obj, global::System.DateTime value) => obj.UpdatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, bool>
            {
                Position = 7,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplate obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplate obj, bool value) => obj.IsDeleted = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },

            #endregion
        ];

        private IConstructorShape __CreateConstructor_TerminalTemplate() => new SourceGenConstructorShape<global::Shared.Common.Entities.TerminalTemplate, PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)TerminalTemplate,
            DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalTemplate(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        #endregion

        #region global::Shared.Common.Entities.TerminalTemplateScreen shape
        public ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> TerminalTemplateScreen => __TerminalTemplateScreen ?? __Init_Singleton(ref __TerminalTemplateScreen, __Create_TerminalTemplateScreen());

        private ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> __Create_TerminalTemplateScreen() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>
        {
            PropertiesFactory = __CreateProperties_TerminalTemplateScreen,
            ConstructorFactory = __CreateConstructor_TerminalTemplateScreen,
            Provider = this,
        };

        private IPropertyShape[] __CreateProperties_TerminalTemplateScreen() => [
            #region Properties of global::Shared.Common.Entities.TerminalTemplateScreen

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
            {
                Position = 0,
                Name = "TerminalTemplateId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.TerminalTemplateId,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, global::System.Nullable<global::System.Guid> value) => obj.TerminalTemplateId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalTemplateId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
            {
                Position = 1,
                Name = "TerminalScreenId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.TerminalScreenId,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, global::System.Nullable<global::System.Guid> value) => obj.TerminalScreenId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalScreenId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, int>
            {
                Position = 2,
                Name = "SortOrder",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = Int32,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.SortOrder,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, int value) => obj.SortOrder = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("SortOrder", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::Shared.Common.Entities.TerminalScreen>
            {
                Position = 3,
                Name = "TerminalScreen",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = TerminalScreen,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.TerminalScreen,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, global::Shared.Common.Entities.TerminalScreen value) => obj.TerminalScreen = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalScreen", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.TerminalScreen), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
            {
                Position = 4,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
            {
                Position = 5,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Nullable<global::System.Guid>>
            {
                Position = 6,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.DateTime>
            {
                Position = 7,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, global::System.DateTime value) => obj.CreatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.DateTime>
            {
                Position = 8,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, global::System.DateTime value) => obj.UpdatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },

            new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, bool>
            {
                Position = 9,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.TerminalTemplateScreen obj, bool value) => obj.IsDeleted = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },

            #endregion
        ];

        #endregion

    }
}
