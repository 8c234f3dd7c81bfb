/*
 * Describes the EggGraderProduct entity as a PolyType object shape and exposes a cached shape for
 * EggGraderProductionSystemMapping, as one part of a partial shape provider. For EggGraderProduct,
 * one method lists twelve property shapes with typed getter and setter delegates and reflection
 * lookups that run only when called, and another describes building an instance through its
 * parameterless constructor. Each property shape points back to the EggGraderProduct shape and to
 * a shape for its value type, all read from properties of this same provider, so shapes link to
 * one another through the provider. The mapping shape is built on first access and kept in a
 * backing field, and its property and constructor lists are passed in as factory delegates rather
 * than built at that point.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns the property shapes in the order given by their Position values, 0 through 11
        /// with no gaps. The first six come from EggGraderProduct itself, and the last six are
        /// looked up on BaseDbEntity. Adding, removing or reordering an entry means renumbering
        /// Position so that it still matches the index in this array.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderProduct()
        {
            // A new array and new shape objects are made on every call, so any caching is left to
            // the caller of this factory.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Guid?>
                {
                    // Position is the property's index in the array below, counted from zero.
                    Position = 0,
                    Name = "EggGraderId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGraderId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Guid? value) => obj.EggGraderId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, string>
                {
                    // For the three string properties, both nullability flags are set, marking
                    // Code, Name and Description as non-nullable for reads and writes. The Guid?,
                    // EggGrader and list properties leave these flags unset.
                    Position = 1,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, string value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, string>
                {
                    Position = 2,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, string value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, string>
                {
                    Position = 3,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Description,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, string value) => obj.Description = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::Shared.Common.Entities.EggGrader>
                {
                    // The EggGrader property refers to the provider's EggGrader shape, which links
                    // this shape to another entity's shape instead of to a scalar one.
                    Position = 4,
                    Name = "EggGrader",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = EggGrader,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGrader,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::Shared.Common.Entities.EggGrader value) => obj.EggGrader = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Collections.Generic.List<Shared.Common.Entities.EggGraderProductMapping>>
                {
                    // The list property uses the shared List_EggGraderProductMapping shape. The
                    // getter hands back the entity's own list reference, and the setter replaces
                    // that whole reference.
                    Position = 5,
                    Name = "EggGraderProductMappings",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = List_EggGraderProductMapping,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGraderProductMappings,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Collections.Generic.List<Shared.Common.Entities.EggGraderProductMapping> value) => obj.EggGraderProductMappings = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGraderProductMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<Shared.Common.Entities.EggGraderProductMapping>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Guid?>
                {
                    // From Id onward, MemberInfoFactory looks the property up on BaseDbEntity,
                    // while Getter and Setter still go through an EggGraderProduct reference. Id,
                    // CreatedByUserId and UpdatedByUserId all share the Nullable_Guid shape.
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Guid?>
                {
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Guid?>
                {
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.DateTime>
                {
                    // CreatedAt and UpdatedAt are DateTime values, so they carry the non-nullable
                    // flags, unlike the Guid? audit fields above.
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.DateTime>
                {
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, bool>
                {
                    // IsDeleted is the last entry at Position 11, and it uses the provider's
                    // Boolean shape.
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        /// <summary>
        /// Describes construction of EggGraderProduct with no arguments, so a consumer first
        /// creates an empty instance and then fills it through the property setters listed above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderProduct()
        {
            // EmptyArgumentState is the argument state type, which means no constructor arguments
            // are collected before the object is created.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderProduct, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // This uses the same cast as the property shapes, so it needs the EggGraderProduct
                // property to return an object shape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderProduct(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// The first read finds the backing field null and calls
        /// __Create_EggGraderProductionSystemMapping before __Init_Singleton receives the field by
        /// ref. Later reads return the stored shape without building a new one. Because the create
        /// call is evaluated as an argument, two threads reading at the same moment may each build
        /// a shape before one of them is kept.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping> EggGraderProductionSystemMapping { get => __EggGraderProductionSystemMapping ?? this.__Init_Singleton(ref __EggGraderProductionSystemMapping, this.__Create_EggGraderProductionSystemMapping()); }

        /// <summary>
        /// Builds a new object shape each time it is called, and relies on the property above for
        /// caching.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping> __Create_EggGraderProductionSystemMapping()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>
            {
                // Both factories are passed as method groups and are not invoked here, so the
                // property and constructor lists are built only when something asks the shape for
                // them.
                PropertiesFactory = __CreateProperties_EggGraderProductionSystemMapping,
                ConstructorFactory = __CreateConstructor_EggGraderProductionSystemMapping,
            };

            // Provider is set after the initializer and before the shape is returned. This lets
            // the shape, and the factories it later runs, resolve related shapes from this same
            // provider instance.
            result.Provider = this;
            return result;
        }
    }
}
