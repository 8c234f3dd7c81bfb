namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalTemplate()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, string>
                {
                    Position = 0,
                    Name = @"Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                    PropertyType = this.String,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplate)obj).Name,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplate)obj).Name = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(string), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>
                {
                    Position = 1,
                    Name = @"TerminalTemplateScreens",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                    PropertyType = this.List_TerminalTemplateScreen,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplate)obj).TerminalTemplateScreens,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplate)obj).TerminalTemplateScreens = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetProperty("TerminalTemplateScreens", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Guid?>
                {
                    Position = 2,
                    Name = @"Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplate)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplate)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Guid?>
                {
                    Position = 3,
                    Name = @"CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplate)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplate)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.Guid?>
                {
                    Position = 4,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplate)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplate)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.DateTime>
                {
                    Position = 5,
                    Name = @"CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplate)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplate)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, global::System.DateTime>
                {
                    Position = 6,
                    Name = @"UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplate)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplate)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplate, bool>
                {
                    Position = 7,
                    Name = @"IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                    PropertyType = this.Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplate)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplate)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(bool), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalTemplate()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalTemplate, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplate>)this.TerminalTemplate,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalTemplate(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplate).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, global::System.Array.Empty<global::System.Type>(), default),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Provides a <see cref="global::PolyType.Abstractions.ITypeShape"/> representation for type <see cref="global::Shared.Common.Entities.TerminalTemplateScreen"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> TerminalTemplateScreen
        {
            get => __TerminalTemplateScreen ?? this.__Init_Singleton(ref __TerminalTemplateScreen, this.__Create_TerminalTemplateScreen());
        }

        private ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> __Create_TerminalTemplateScreen() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_TerminalTemplateScreen,
            ConstructorFactory = __CreateConstructor_TerminalTemplateScreen,
        };
        global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalTemplateScreen()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Guid?>
                {
                    Position = 0,
                    Name = @"TerminalTemplateId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).TerminalTemplateId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).TerminalTemplateId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalTemplateId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Guid?>
                {
                    Position = 1,
                    Name = @"TerminalScreenId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).TerminalScreenId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).TerminalScreenId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalScreenId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, int>
                {
                    Position = 2,
                    Name = @"SortOrder",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.Int32,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).SortOrder,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).SortOrder = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("SortOrder", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(int), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::Shared.Common.Entities.TerminalScreen>
                {
                    Position = 3,
                    Name = @"TerminalScreen",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.TerminalScreen,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).TerminalScreen,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).TerminalScreen = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetProperty("TerminalScreen", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::Shared.Common.Entities.TerminalScreen), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Guid?>
                {
                    Position = 4,
                    Name = @"Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Guid?>
                {
                    Position = 5,
                    Name = @"CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Guid?>
                {
                    Position = 6,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.DateTime>
                {
                    Position = 7,
                    Name = @"CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.DateTime>
                {
                    Position = 8,
                    Name = @"UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalTemplateScreen, bool>
                {
                    Position = 9,
                    Name = @"IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                    PropertyType = this.Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.TerminalTemplateScreen)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, typeof(bool), global::System.Array.Empty<global::System.Type>(), default),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalTemplateScreen()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)this.TerminalTemplateScreen,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalTemplateScreen(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default, global::System.Array.Empty<global::System.Type>(), default),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Provides a <see cref="global::PolyType.Abstractions.ITypeShape"/> representation for type <see cref="global::Shared.Common.Entities.TerminalType"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.TerminalType> TerminalType
        {
            get => __TerminalType ?? this.__Init_Singleton(ref __TerminalType, this.__Create_TerminalType());
        }
    }
}
