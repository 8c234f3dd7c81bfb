#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable SA1614 // Element parameter documentation should have text
#pragma warning disable SA1615 // Element return value should be documented

#nullable enable annotations
#nullable disable warnings

namespace PolyType.SourceGenerator
{
    using global::PolyType;

    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggDefect()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggDefect, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                    PropertyType = String,
                    Getter = static value => ((global::Shared.Common.Entities.EggDefect)value).Code,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggDefect)value).Code = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggDefect).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggDefect, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                    PropertyType = String,
                    Getter = static value => ((global::Shared.Common.Entities.EggDefect)value).Name,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggDefect)value).Name = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggDefect).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggDefect, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                    PropertyType = Nullable_Guid,
                    Getter = static value => ((global::Shared.Common.Entities.EggDefect)value).Id,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggDefect)value).Id = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggDefect, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                    PropertyType = Nullable_Guid,
                    Getter = static value => ((global::Shared.Common.Entities.EggDefect)value).CreatedByUserId,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggDefect)value).CreatedByUserId = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggDefect, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                    PropertyType = Nullable_Guid,
                    Getter = static value => ((global::Shared.Common.Entities.EggDefect)value).UpdatedByUserId,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggDefect)value).UpdatedByUserId = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggDefect, global::System.DateTime>
                {
                    Position = 5,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                    PropertyType = DateTime,
                    Getter = static value => ((global::Shared.Common.Entities.EggDefect)value).CreatedAt,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggDefect)value).CreatedAt = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggDefect, global::System.DateTime>
                {
                    Position = 6,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                    PropertyType = DateTime,
                    Getter = static value => ((global::Shared.Common.Entities.EggDefect)value).UpdatedAt,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggDefect)value).UpdatedAt = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggDefect, bool>
                {
                    Position = 7,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                    PropertyType = Boolean,
                    Getter = static value => ((global::Shared.Common.Entities.EggDefect)value).IsDeleted,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggDefect)value).IsDeleted = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggDefect()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggDefect, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggDefect>)EggDefect,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggDefect(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggDefect).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
                IsPublic = true,
            };
        }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrade> EggGrade => __EggGrade ?? __Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrade>>(ref __EggGrade, __Create_EggGrade());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrade> __Create_EggGrade()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGrade>
            {
                PropertiesFactory = __CreateProperties_EggGrade,
                ConstructorFactory = __CreateConstructor_EggGrade,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.EggGrade>)result).Provider = this;
            return result;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGrade()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = String,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).Code,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).Code = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrade).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = String,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).Name,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).Name = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrade).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, string>
                {
                    Position = 2,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = String,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).Description,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).Description = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrade).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>
                {
                    Position = 3,
                    Name = "Products",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = List_Product,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).Products,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).Products = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrade).GetProperty("Products", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = Nullable_Guid,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).Id,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).Id = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = Nullable_Guid,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).CreatedByUserId,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).CreatedByUserId = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = Nullable_Guid,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).UpdatedByUserId,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).UpdatedByUserId = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, global::System.DateTime>
                {
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = DateTime,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).CreatedAt,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).CreatedAt = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, global::System.DateTime>
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = DateTime,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).UpdatedAt,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).UpdatedAt = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrade, bool>
                {
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                    PropertyType = Boolean,
                    Getter = static value => ((global::Shared.Common.Entities.EggGrade)value).IsDeleted,
                    Setter = static (ref value, member) => ((global::Shared.Common.Entities.EggGrade)value).IsDeleted = member,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), new global::System.Type[] { }, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGrade()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGrade, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrade>)EggGrade,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGrade(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGrade).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
                IsPublic = true,
            };
        }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrader> EggGrader => __EggGrader ?? __Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrader>>(ref __EggGrader, __Create_EggGrader());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrader> __Create_EggGrader()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGrader>
            {
                PropertiesFactory = __CreateProperties_EggGrader,
                ConstructorFactory = __CreateConstructor_EggGrader,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.EggGrader>)result).Provider = this;
            return result;
        }
    }
}
