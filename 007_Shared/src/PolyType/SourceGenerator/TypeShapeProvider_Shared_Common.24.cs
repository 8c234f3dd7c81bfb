/*
 * Describes entity types to the PolyType source-generated model by building shape objects that
 * pair each member with typed getter, setter and constructor delegates plus lazy reflection
 * lookups. The PackSpecMaterial property hands out one object shape for that entity, built by
 * __Create_PackSpecMaterial. The PackSpecLevel property and constructor factories are meant to be
 * handed to that type's object shape, which calls them later. Shapes refer to one another through
 * provider properties such as this.PackSpecLevel, this.PackSpec and this.List_PackSpecMaterial
 * rather than building nested shapes inline, so the entity graph can refer back to itself without
 * endless construction.
 */
#pragma warning disable 8611
#pragma warning disable 8612
#pragma warning disable 8618
#pragma warning disable 8619
#pragma warning disable 8620
#pragma warning disable 8632
#pragma warning disable 8633
#pragma warning disable 8700

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Public entry point for the PackSpecMaterial shape; callers read this property rather
        /// than calling __Create_PackSpecMaterial, so that a stored shape is reused once
        /// __PackSpecMaterial is set.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> PackSpecMaterial
        {
            // If the field already holds a shape it is returned at once; otherwise a new shape is
            // built first, because C# evaluates the argument before the call, and then passed with
            // the field by ref to __Init_Singleton, whose return value is used. Two threads that
            // both see null can therefore each build a shape, and which one the caller gets is
            // decided inside __Init_Singleton.
            get => __PackSpecMaterial ?? __Init_Singleton(ref __PackSpecMaterial, __Create_PackSpecMaterial());
        }

        /// <summary>
        /// Returns a fresh array of ten property shapes for PackSpecLevel on every call. Each entry
        /// casts this.PackSpecLevel to the object-shape interface, so that provider property must
        /// yield an object shape or the cast throws InvalidCastException. Positions run 0 to 9 and
        /// match array order: the first four members are looked up on PackSpecLevel, and the last
        /// six on BaseDbEntity.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecLevel()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    // A nullable Guid, so no non-nullable flags are set. The setter takes the
                    // object by ref, which lets the same delegate form serve structs as well as
                    // this class. MemberInfoFactory is only a lambda, so reflection runs only if
                    // it is invoked; GetProperty then matches by name, exact property type and no
                    // index parameters, across public and non-public instance members.
                    Position = 0,
                    Name = "PackSpecId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.PackSpecId,
                    Setter = static (ref obj, value) => obj.PackSpecId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, int>
                {
                    // LevelNumber is an int, so a null can never be read or written here; this is
                    // why both non-nullable flags are true, as they are for the DateTime and bool
                    // members further down.
                    Position = 1,
                    Name = "LevelNumber",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Int32,
                    Getter = static obj => obj.LevelNumber,
                    Setter = static (ref obj, value) => obj.LevelNumber = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("LevelNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::Shared.Common.Entities.PackSpec>
                {
                    // Reference to the parent PackSpec entity. Its type shape comes from the
                    // provider's PackSpec property, which is what allows PackSpec to point back to
                    // this level without infinite recursion. No non-nullable flags are set, so
                    // tools built on the shape may treat null as allowed.
                    Position = 2,
                    Name = "PackSpec",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.PackSpec,
                    Getter = static obj => obj.PackSpec,
                    Setter = static (ref obj, value) => obj.PackSpec = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>>
                {
                    // Collection of child materials, typed through the provider's
                    // List_PackSpecMaterial shape. Getter and setter pass the List instance
                    // itself; nothing here copies it or replaces a null with an empty list.
                    Position = 3,
                    Name = "PackSpecMaterials",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.List_PackSpecMaterial,
                    Getter = static obj => obj.PackSpecMaterials,
                    Setter = static (ref obj, value) => obj.PackSpecMaterials = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpecMaterials", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    // From here on the members are inherited, so MemberInfoFactory searches
                    // BaseDbEntity, the type whose GetProperty call names Id. The getter and
                    // setter still use the PackSpecLevel instance, because the declaring shape is
                    // PackSpecLevel.
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    // Inherited nullable Guid. Like Id, it carries no non-nullable flags, so a
                    // shape consumer may see null here when no user was set.
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    // Same pattern as CreatedByUserId: a nullable Guid looked up on BaseDbEntity,
                    // with public accessors.
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.DateTime>
                {
                    // Inherited DateTime value type with both non-nullable flags set; the default
                    // value of a DateTime is passed through unchanged, since nothing here checks
                    // it.
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.DateTime>
                {
                    // Mirrors CreatedAt with the same inherited lookup and flags. The position is
                    // 8 because the array order fixes the member order the shape reports.
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, bool>
                {
                    // Last entry, position 9, so the array length is 10. The MemberInfoFactory
                    // asks for an exact bool property named IsDeleted on BaseDbEntity.
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                    PropertyType = this.Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how to make a new PackSpecLevel. EmptyArgumentState is used because the
        /// constructor takes no parameters, so there is no argument state to fill before creating
        /// the object.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecLevel()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecLevel, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The same cast to the object shape as in the property factory; it links this
                // constructor to the PackSpecLevel shape the provider hands out.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)this.PackSpecLevel,
                IsPublic = true,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecLevel(),
                MethodBaseFactory = () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            };
        }

        /// <summary>
        /// Builds the object shape that the PackSpecMaterial property passes on to
        /// __Init_Singleton. The property and constructor factories are passed as method groups and
        /// are not called here, so building this shape does not also build its member shapes.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> __Create_PackSpecMaterial()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>
            {
                // Provider = this links the shape back to this provider, so that other shapes it
                // refers to are resolved through the same provider.
                PropertiesFactory = __CreateProperties_PackSpecMaterial,
                ConstructorFactory = __CreateConstructor_PackSpecMaterial,
                Provider = this,
            };
        }
    }
}
