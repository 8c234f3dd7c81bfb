namespace PolyType.SourceGenerator
{
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        public ITypeShape<global::Shared.Common.Entities.Series> Series
        {
            get => __Series ?? this.__Init_Singleton(ref __Series, __Create_Series());
        }

        private ITypeShape<global::Shared.Common.Entities.Series> __Create_Series()
        {
            var __type = new SourceGenObjectTypeShape<global::Shared.Common.Entities.Series>
            {
                PropertiesFactory = __CreateProperties_Series,
                ConstructorFactory = __CreateConstructor_Series,
            };
            __type.Provider = this;
            return __type;
        }

        private IPropertyShape[] __CreateProperties_Series()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Series).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Series).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, bool>
                {
                    Position = 2,
                    Name = "IsActive",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Series).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.Guid?>
                {
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.Guid?>
                {
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.Guid?>
                {
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.DateTime>
                {
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, global::System.DateTime>
                {
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Series, bool>
                {
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private IConstructorShape __CreateConstructor_Series()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.Series, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Series>)Series,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Series(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Series).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.SetFilter<global::System.Guid>> SetFilter_Guid
        {
            get => __SetFilter_Guid ?? this.__Init_Singleton(ref __SetFilter_Guid, __Create_SetFilter_Guid());
        }

        private ITypeShape<global::Shared.Common.SetFilter<global::System.Guid>> __Create_SetFilter_Guid()
        {
            var __type = new SourceGenObjectTypeShape<global::Shared.Common.SetFilter<global::System.Guid>>
            {
                PropertiesFactory = __CreateProperties_SetFilter_Guid,
                ConstructorFactory = __CreateConstructor_SetFilter_Guid,
                IsRecordType = true,
            };
            __type.Provider = this;
            return __type;
        }

        private IPropertyShape[] __CreateProperties_SetFilter_Guid()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.SetFilter<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>>
                {
                    Position = 0,
                    Name = "IncludedValues",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.SetFilter<global::System.Guid>>)SetFilter_Guid,
                    PropertyType = IReadOnlyCollection_Guid,
                    Getter = static (ref obj) => obj.IncludedValues,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.SetFilter<global::System.Guid>).GetProperty("IncludedValues", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.SetFilter<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>>
                {
                    Position = 1,
                    Name = "ExcludedValues",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.SetFilter<global::System.Guid>>)SetFilter_Guid,
                    PropertyType = IReadOnlyCollection_Guid,
                    Getter = static (ref obj) => obj.ExcludedValues,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.SetFilter<global::System.Guid>).GetProperty("ExcludedValues", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.SetFilter<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode>
                {
                    Position = 2,
                    Name = "Nulls",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.SetFilter<global::System.Guid>>)SetFilter_Guid,
                    PropertyType = NullMatchMode,
                    Getter = static (ref obj) => obj.Nulls,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.SetFilter<global::System.Guid>).GetProperty("Nulls", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.NullMatchMode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        private IConstructorShape __CreateConstructor_SetFilter_Guid()
        {
            return new SourceGenConstructorShape<global::Shared.Common.SetFilter<global::System.Guid>, SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)>>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.SetFilter<global::System.Guid>>)SetFilter_Guid,
                ParametersFactory = __CreateConstructorParameters_SetFilter_Guid,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)>(default, 3, 0ul),
                ParameterizedConstructor = static (ref args) => new global::Shared.Common.SetFilter<global::System.Guid>(args.Arguments.Item1, args.Arguments.Item2, args.Arguments.Item3),
                MethodBaseFactory = static () => typeof(global::Shared.Common.SetFilter<global::System.Guid>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private IConstructorShape __CreateConstructor_SerializableOrderCriterion()
        {
            return new SourceGenConstructorShape<global::Shared.Common.SerializableOrderCriterion, SmallArgumentState<(string, global::Shared.Common.ValueObjects.SortDirection)>>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.SerializableOrderCriterion>)SerializableOrderCriterion,
                ParametersFactory = __CreateConstructorParameters_SerializableOrderCriterion,
                ArgumentStateConstructor = () => new SmallArgumentState<(string, global::Shared.Common.ValueObjects.SortDirection)>(default, 2, 3ul),
                ParameterizedConstructor = static (ref args) => new global::Shared.Common.SerializableOrderCriterion(args.Arguments.Item1, args.Arguments.Item2),
                MethodBaseFactory = static () => typeof(global::Shared.Common.SerializableOrderCriterion).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.ValueObjects.SortDirection)], null),
                IsPublic = true,
            };
        }

        private IParameterShape[] __CreateConstructorParameters_SerializableOrderCriterion()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(string, global::Shared.Common.ValueObjects.SortDirection)>, string>
                {
                    Position = 0,
                    Name = "PropertyName",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.SerializableOrderCriterion).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.ValueObjects.SortDirection)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string, global::Shared.Common.ValueObjects.SortDirection)>, global::Shared.Common.ValueObjects.SortDirection>
                {
                    Position = 1,
                    Name = "Direction",
                    ParameterType = SortDirection,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.SerializableOrderCriterion).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.ValueObjects.SortDirection)], null)?.GetParameters()[1],
                },
            };
        }
    }
}
