/*
 * Describes the entity classes EggGrader, EggGraderEquipment and EggGraderEquipmentConsumable to
 * the PolyType shape model, so shape consumers can create instances and read or write members
 * through direct delegates. Each type shape is exposed as a property that returns its backing
 * field if set, and otherwise builds the shape and stores it through __Init_Singleton. A shape
 * holds factory delegates for its properties and constructor rather than built arrays, so those
 * parts are built only when a consumer asks for them. Each part points back to its owner through
 * the same cached property. Reflection runs only inside the MemberInfoFactory and
 * MethodBaseFactory lambdas, on demand.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the attribute list for EggGrader's NumLanes member: one entry holding a new
        /// NotMappedAttribute. A fresh array and a fresh attribute instance are made on every call,
        /// so callers never share them.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggGrader_NumLanes()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
                {
                    new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                    {
                        // False records that this attribute was found on the member itself and not
                        // taken from a base declaration.
                        IsInherited = false,
                        Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    },
                };
        }

        /// <summary>
        /// Constructor shape for EggGrader that uses its parameterless constructor.
        /// EmptyArgumentState as the second type argument means no constructor arguments are
        /// collected before the object is created.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGrader()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGrader, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The cast is valid because the EggGrader shape property returns an object type
                // shape. Reading it here goes through the cached property, so the constructor is
                // linked to the provider's shared shape rather than to a new one.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrader>)EggGrader,
                DefaultConstructor = static () =>
                {
                    // A static lambda captures nothing. It calls the constructor directly, so
                    // creating an instance needs no reflection.
                    return new global::Shared.Common.Entities.EggGrader();
                },
                MethodBaseFactory = static () =>
                {
                    // Used only when a consumer asks for the ConstructorInfo. The search covers
                    // public and non-public instance constructors with no parameters.
                    // GetConstructor returns null when nothing matches, and the ! asserts that one
                    // exists.
                    return typeof(global::Shared.Common.Entities.EggGrader).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null)!;
                },
                IsPublic = true,
            };
        }

        /// <summary>
        /// Lazy accessor for the shape. The ?? returns the stored field when it is already set.
        /// Only when the field is null is a new shape built and handed, with a ref to the field, to
        /// __Init_Singleton, whose result is returned.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.EggGraderEquipment> EggGraderEquipment => __EggGraderEquipment ?? __Init_Singleton(ref __EggGraderEquipment, __Create_EggGraderEquipment());
        /// <summary>
        /// Builds the shape without building its parts. Both factories are assigned as method
        /// groups and are not invoked here, so no property or constructor shape is made yet. That
        /// matters because those parts read the EggGraderEquipment property back, which reaches
        /// this method again whenever the field is still unset.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.EggGraderEquipment> __Create_EggGraderEquipment()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>
            {
                // The property array is produced by __CreateProperties_EggGraderEquipment the
                // first time the shape's properties are requested. The constructor shape is
                // likewise produced by its own factory when first requested.
                PropertiesFactory = __CreateProperties_EggGraderEquipment,
                ConstructorFactory = __CreateConstructor_EggGraderEquipment,
            };

            // Provider is set after the initializer and before the shape is returned. This lets
            // the shape resolve other type shapes through this provider.
            result.Provider = this;
            return result;
        }

        /// <summary>
        /// Returns eleven property shapes whose Position values run 0 to 10 in array order. The
        /// first five are declared on EggGraderEquipment itself. The last six are looked up on
        /// BaseDbEntity by their MemberInfoFactory. A new array is built on every call.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderEquipment()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
                {
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Guid?>
                    {
                        // Position is the zero-based index of this property within the array. It
                        // must stay in step with the array order when entries are added or
                        // removed.
                        Position = 0,
                        Name = "EggGraderId",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = Nullable_Guid,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.EggGraderId,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, global::System.Guid? value) => obj.EggGraderId = value,
                        MemberInfoFactory = static () =>
                        {
                            // typeof(Guid?) is the runtime type Nullable<Guid>, not Guid, so the
                            // lookup only matches a property declared with that exact type. The
                            // empty index list excludes indexers.
                            return typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, string>
                    {
                        // Name is a string marked non-nullable for both reading and writing. This
                        // is why the getter and setter flags for non-null values are set below,
                        // unlike the nullable Guid and reference properties.
                        Position = 1,
                        Name = "Name",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = String,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.Name,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, string value) => obj.Name = value,
                        MemberInfoFactory = static () =>
                        {
                            // The lookup is made on EggGraderEquipment itself, by name, by the
                            // string return type and with no index parameters.
                            return typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, int>
                    {
                        // An int cannot be null, so both non-null flags are set for this property
                        // as well.
                        Position = 2,
                        Name = "EggGraderTrack",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = Int32,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.EggGraderTrack,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, int value) => obj.EggGraderTrack = value,
                        MemberInfoFactory = static () =>
                        {
                            // The return type passed here is typeof(int). A property of the same
                            // name with a different type would not match this lookup.
                            return typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("EggGraderTrack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::Shared.Common.Entities.EggGrader?>
                    {
                        // PropertyType reads the provider's EggGrader shape property. This links
                        // this entity to the shape of a related entity without copying it.
                        Position = 3,
                        Name = "EggGrader",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = EggGrader,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.EggGrader,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, global::Shared.Common.Entities.EggGrader? value) => obj.EggGrader = value,
                        MemberInfoFactory = static () =>
                        {
                            // The declared type EggGrader? is only a nullable reference
                            // annotation, so at runtime it is the same Type as EggGrader. That is
                            // why typeof(EggGrader) is the type used in the lookup.
                            return typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>?>
                    {
                        // The list is nullable, so neither non-null flag is set. The setter
                        // assigns the given list reference as is, including null.
                        Position = 4,
                        Name = "EggGraderEquipmentConsumables",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = List_EggGraderEquipmentConsumable,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.EggGraderEquipmentConsumables,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>? value) => obj.EggGraderEquipmentConsumables = value,
                        MemberInfoFactory = static () =>
                        {
                            // The lookup uses the closed generic type
                            // List<EggGraderEquipmentConsumable>. The ? on the declared type has
                            // no effect on the Type that is matched.
                            return typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("EggGraderEquipmentConsumables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Guid?>
                    {
                        // From Id onward the getters and setters are still typed on
                        // EggGraderEquipment. Only the reflection lookup below points at the base
                        // class.
                        Position = 5,
                        Name = "Id",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = Nullable_Guid,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.Id,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, global::System.Guid? value) => obj.Id = value,
                        MemberInfoFactory = static () =>
                        {
                            // The lookup is made on BaseDbEntity, where this member is declared,
                            // and not on EggGraderEquipment.
                            return typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Guid?>
                    {
                        // This is a nullable Guid, so, like Id, it carries no non-null flags.
                        Position = 6,
                        Name = "CreatedByUserId",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = Nullable_Guid,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.CreatedByUserId,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                        MemberInfoFactory = static () =>
                        {
                            // Looked up on BaseDbEntity with return type Nullable<Guid>, the same
                            // rule as for Id.
                            return typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Guid?>
                    {
                        // Same layout as CreatedByUserId, one position later at 7.
                        Position = 7,
                        Name = "UpdatedByUserId",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = Nullable_Guid,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.UpdatedByUserId,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                        MemberInfoFactory = static () =>
                        {
                            // The declaring class for this reflection lookup is BaseDbEntity.
                            return typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.DateTime>
                    {
                        // DateTime is a value type, so both non-null flags are set. A value with
                        // no assignment reads as the DateTime default value rather than null.
                        Position = 8,
                        Name = "CreatedAt",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = DateTime,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.CreatedAt,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, global::System.DateTime value) => obj.CreatedAt = value,
                        MemberInfoFactory = static () =>
                        {
                            // Looked up on BaseDbEntity with typeof(DateTime). A nullable DateTime
                            // property would not match here.
                            return typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.DateTime>
                    {
                        // Position 9, with the same value-type handling as CreatedAt.
                        Position = 9,
                        Name = "UpdatedAt",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = DateTime,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.UpdatedAt,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, global::System.DateTime value) => obj.UpdatedAt = value,
                        MemberInfoFactory = static () =>
                        {
                            // Looked up on BaseDbEntity with the return type DateTime.
                            return typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, bool>
                    {
                        // This is the last entry, at Position 10. Since bool is a value type, both
                        // non-null flags are set.
                        Position = 10,
                        Name = "IsDeleted",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                        PropertyType = Boolean,
                        Getter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj) => obj.IsDeleted,
                        Setter = static (ref global::Shared.Common.Entities.EggGraderEquipment obj, bool value) => obj.IsDeleted = value,
                        MemberInfoFactory = static () =>
                        {
                            // Looked up on BaseDbEntity with typeof(bool). This is the last of the
                            // six base-class lookups.
                            return typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null)!;
                        },
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },
                };
        }

        /// <summary>
        /// Called through ConstructorFactory only when the EggGraderEquipment shape is first asked
        /// for its constructor. It has the same form as the EggGrader constructor shape.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderEquipment()
        {
            // EmptyArgumentState means construction takes no arguments. Property values are
            // assigned after the instance exists, through the setters above.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderEquipment, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The constructor shape points back to the shape returned by the cached
                // EggGraderEquipment property.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                DefaultConstructor = static () =>
                {
                    // Direct parameterless construction, with no captured state and no reflection.
                    return new global::Shared.Common.Entities.EggGraderEquipment();
                },
                MethodBaseFactory = static () =>
                {
                    // Finds the parameterless instance constructor, public or not. The ! asserts a
                    // match, because GetConstructor returns null when none is found.
                    return typeof(global::Shared.Common.Entities.EggGraderEquipment).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null)!;
                },
                IsPublic = true,
            };
        }

        /// <summary>
        /// Uses the same lazy pattern as EggGraderEquipment. The stored field is returned when set;
        /// otherwise a new shape is built and passed to __Init_Singleton together with a ref to
        /// __EggGraderEquipmentConsumable.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable> EggGraderEquipmentConsumable => __EggGraderEquipmentConsumable ?? __Init_Singleton(ref __EggGraderEquipmentConsumable, __Create_EggGraderEquipmentConsumable());
        /// <summary>
        /// Builds the consumable entity's shape with deferred property and constructor factories.
        /// Nothing beyond the shape object itself is built at this point.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable> __Create_EggGraderEquipmentConsumable()
        {
            // The generic argument fixes the shape to EggGraderEquipmentConsumable. This is what
            // allows the object type shape cast used by its parts.
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>
            {
                // Both factories are stored here and run only when the properties or the
                // constructor are first requested from the shape.
                PropertiesFactory = __CreateProperties_EggGraderEquipmentConsumable,
                ConstructorFactory = __CreateConstructor_EggGraderEquipmentConsumable,
            };

            // The provider is attached before the shape is returned, the same order as used for
            // EggGraderEquipment.
            result.Provider = this;
            // The unattached result goes back to the accessor, which stores it in the field
            // through __Init_Singleton.
            return result;
        }
    }
}
