/*
 * Source-generated PolyType shape code for entity types, written as part of one partial provider
 * class. The EggGraderProductMapping property hands out one object shape per provider, kept in a
 * backing field and built by __Create_EggGraderProductMapping. That method wires in property and
 * constructor factories as delegates without calling them. For EggGraderProductionSystemMapping,
 * the properties method returns eleven property shapes in declaration order. Each ties a name and
 * position to typed getter and setter lambdas and to the shapes of the declaring and property
 * types, which are read from other properties of this same provider. The constructor method
 * describes the entity's public parameterless constructor, so instances can be created empty and
 * filled through the setters.
 */
#nullable enable

#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Defines a type shape for <see cref="global::Shared.Common.Entities.EggGraderProductMapping"/>.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> EggGraderProductMapping
        {
            // When the backing field already holds a shape, it is returned directly. Otherwise a
            // new shape is built first and then passed, with a reference to the field, to
            // __Init_Singleton, whose result is returned. The shape is built before
            // __Init_Singleton is entered because it is an argument to that call.
            get => __EggGraderProductMapping ?? this.__Init_Singleton(ref __EggGraderProductMapping, this.__Create_EggGraderProductMapping());
        }

        /// <summary>
        /// Only method groups are assigned here, so neither factory runs while the shape is
        /// created. Property shapes read DeclaringType back through the provider's shape property.
        /// Calling them here, before the backing field is set, would build this shape again in a
        /// loop, so leaving them as delegates avoids that.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> __Create_EggGraderProductMapping()
        {
            global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping> objectShape = new()
            {
                PropertiesFactory = __CreateProperties_EggGraderProductMapping,
                ConstructorFactory = __CreateConstructor_EggGraderProductMapping,
            };

            // Assigned after the initializer. It points the shape back at this provider instance,
            // whose properties supply every related type shape.
            objectShape.Provider = this;

            return objectShape;
        }

        /// <summary>
        /// Each entry's Position equals its array index, 0 through 10. The first five properties
        /// are declared on the entity itself. Id, CreatedByUserId, UpdatedByUserId, CreatedAt,
        /// UpdatedAt and IsDeleted are resolved through BaseDbEntity in their reflection factories,
        /// while their getters and setters still cast to the derived entity type.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderProductionSystemMapping()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Nullable<global::System.Guid>>
                {
                    // Getter and Setter cast the untyped object to the entity, so passing any
                    // other type throws InvalidCastException. The entity is a class, so the setter
                    // writes through the object reference and does not reassign the ref parameter.
                    // MemberInfoFactory calls GetProperty with instance, public and non-public
                    // binding, the exact property type and no index parameters. It therefore
                    // returns null if the entity property's name or type no longer matches these
                    // values.
                    Position = 0,
                    Name = "EggGraderId",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGraderId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGraderId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Nullable<global::System.Guid>>
                {
                    // No non-nullable flags are set because Guid? admits null on both get and set.
                    // Like position 0, it reads the provider's Nullable_Guid property for its type
                    // shape.
                    Position = 1,
                    Name = "EggProductionSystemId",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggProductionSystemId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggProductionSystemId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, string>
                {
                    // Unlike the Guid? entries, this string is flagged non-nullable for both get
                    // and set. That matches the entity's non-nullable string declaration with an
                    // empty-string initializer. PropertyType comes from the provider's String
                    // property.
                    Position = 2,
                    Name = "EggGraderStringId",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGraderStringId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGraderStringId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggGraderStringId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::Shared.Common.Entities.EggGrader>
                {
                    // Navigation property of nullable reference type, so no non-nullable flags are
                    // set. Its PropertyType is the provider's EggGrader shape, which links this
                    // shape to another entity's shape through the same provider.
                    Position = 3,
                    Name = "EggGrader",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = EggGrader,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGrader,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGrader = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::Shared.Common.Entities.EggProductionSystem>
                {
                    // Same pattern as position 3, for the production-system navigation property.
                    Position = 4,
                    Name = "EggProductionSystem",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = EggProductionSystem,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggProductionSystem,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggProductionSystem = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggProductionSystem), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Nullable<global::System.Guid>>
                {
                    // Id is declared on BaseDbEntity, so the reflection lookup runs against that
                    // type. The getter and setter still cast to the derived entity, which inherits
                    // the property.
                    Position = 5,
                    Name = "Id",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Nullable<global::System.Guid>>
                {
                    // Follows the Id pattern: an inherited nullable Guid with no non-nullable
                    // flags, looked up on BaseDbEntity.
                    Position = 6,
                    Name = "CreatedByUserId",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "UpdatedByUserId",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.DateTime>
                {
                    // DateTime is a non-nullable value type, so both non-nullable flags are true.
                    // Like the other inherited members, it is looked up on BaseDbEntity.
                    Position = 8,
                    Name = "CreatedAt",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.DateTime>
                {
                    // Same shape as CreatedAt, differing only in name, position and accessor
                    // lambdas.
                    Position = 9,
                    Name = "UpdatedAt",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, bool>
                {
                    // bool is a value type, so it is flagged non-nullable in both directions, like
                    // the DateTime entries.
                    Position = 10,
                    Name = "IsDeleted",
                    DeclaringType = EggGraderProductionSystemMapping,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// The entity has a parameterless constructor, so EmptyArgumentState serves as the
        /// argument-state type. No constructor arguments are gathered, and construction goes
        /// through DefaultConstructor alone. Any member values must then come from the property
        /// setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderProductionSystemMapping()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor calls new directly, without reflection. MethodBaseFactory is
                // the reflection path: it looks up an instance constructor taking Type.EmptyTypes
                // with public or non-public binding. IsPublic records that this constructor is
                // public.
                DeclaringType = EggGraderProductionSystemMapping,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderProductionSystemMapping(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
