namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using System;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_Country()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.String>
                {
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.String,
                    Getter = static obj => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.String>
                {
                    Position = 1,
                    Name = "Iso2",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.String,
                    Getter = static obj => obj.Iso2,
                    Setter = static (ref obj, value) => obj.Iso2 = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.String>
                {
                    Position = 2,
                    Name = "Iso3",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.String,
                    Getter = static obj => obj.Iso3,
                    Setter = static (ref obj, value) => obj.Iso3 = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso3", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.String>
                {
                    Position = 3,
                    Name = "IsoNum",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.String,
                    Getter = static obj => obj.IsoNum,
                    Setter = static (ref obj, value) => obj.IsoNum = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("IsoNum", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.Guid?>
                {
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.Guid?>
                {
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.Guid?>
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.DateTime>
                {
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.DateTime>
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Country, global::System.Boolean>
                {
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                    PropertyType = this.Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private IConstructorShape __CreateConstructor_Country()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.Country, SmallArgumentState<(global::System.String, global::System.String, global::System.String, global::System.String, global::System.Guid?, global::System.Guid?, global::System.Guid?, (global::System.DateTime, global::System.DateTime, global::System.Boolean))>>()
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Country>)this.Country,
                ParametersFactory = this.__CreateConstructorParameters_Country,
                ArgumentStateConstructor = static () => new(default, 10, 15ul),
                ParameterizedConstructor = static (ref state) => new global::Shared.Common.Entities.Country
                {
                    Name = state.Arguments.Item1,
                    Iso2 = state.Arguments.Item2,
                    Iso3 = state.Arguments.Item3,
                    IsoNum = state.Arguments.Item4,
                    Id = state.Arguments.Item5,
                    CreatedByUserId = state.Arguments.Item6,
                    UpdatedByUserId = state.Arguments.Item7,
                    CreatedAt = state.Arguments.Item8.Item1,
                    UpdatedAt = state.Arguments.Item8.Item2,
                    IsDeleted = state.Arguments.Item8.Item3,
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Country).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                IsPublic = true,
            };
        }
    }
}
