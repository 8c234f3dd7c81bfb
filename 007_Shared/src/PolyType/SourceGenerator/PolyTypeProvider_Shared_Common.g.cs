namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalTemplateScreen() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>)TerminalTemplateScreen,
            DefaultConstructor = () => new global::Shared.Common.Entities.TerminalTemplateScreen(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetConstructor(
                global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                binder: null,
                global::System.Type.EmptyTypes,
                modifiers: null),
            IsPublic = true,
        };

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalType> TerminalType => __TerminalType ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalType>>(ref __TerminalType, __Create_TerminalType());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalType> __Create_TerminalType()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalType>
            {
                PropertiesFactory = __CreateProperties_TerminalType,
                ConstructorFactory = __CreateConstructor_TerminalType,
            };

            objectShape.Provider = this;
            return objectShape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalType()
        {
            return [new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.String>
                {
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.TerminalType obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.TerminalType obj, global::System.String? value) => obj.Name = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalType).GetProperty(
                        "Name",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        binder: null,
                        typeof(string),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.String>
                {
                    Position = 1,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.TerminalType obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.TerminalType obj, global::System.String? value) => obj.Code = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalType).GetProperty(
                        "Code",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        binder: null,
                        typeof(string),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.TerminalType obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.TerminalType obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "Id",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        binder: null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.TerminalType obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.TerminalType obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "CreatedByUserId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        binder: null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.TerminalType obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.TerminalType obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "UpdatedByUserId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        binder: null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.DateTime>
                {
                    Position = 5,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.TerminalType obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.TerminalType obj, global::System.DateTime value) => obj.CreatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "CreatedAt",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        binder: null,
                        typeof(global::System.DateTime),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.DateTime>
                {
                    Position = 6,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.TerminalType obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.TerminalType obj, global::System.DateTime value) => obj.UpdatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "UpdatedAt",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        binder: null,
                        typeof(global::System.DateTime),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Boolean>
                {
                    Position = 7,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.TerminalType obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.TerminalType obj, global::System.Boolean value) => obj.IsDeleted = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "IsDeleted",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        binder: null,
                        typeof(global::System.Boolean),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }];
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalType() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalType, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
            DefaultConstructor = () => new global::Shared.Common.Entities.TerminalType(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalType).GetConstructor(
                global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                binder: null,
                global::System.Type.EmptyTypes,
                modifiers: null),
            IsPublic = true,
        };

        public global::PolyType.Abstractions.ITypeShape<global::System.TimeSpan> TimeSpan => __TimeSpan ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::System.TimeSpan>>(ref __TimeSpan, __Create_TimeSpan());
        private global::PolyType.Abstractions.ITypeShape<global::System.TimeSpan> __Create_TimeSpan()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.TimeSpan>
            {
            };

            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TradeLot> TradeLot => __TradeLot ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TradeLot>>(ref __TradeLot, __Create_TradeLot());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TradeLot> __Create_TradeLot()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TradeLot>
            {
                PropertiesFactory = __CreateProperties_TradeLot,
                ConstructorFactory = __CreateConstructor_TradeLot,
            };

            objectShape.Provider = this;
            return objectShape;
        }
    }
}
