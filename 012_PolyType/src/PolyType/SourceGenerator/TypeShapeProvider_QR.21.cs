/*
 * Builds PolyType shape descriptions for three entity types: constructor details for
 * ProductionRunSupply, full property and constructor shapes for ProductionRunSupplyBatch, and the
 * top-level shape for ProductionRunSupplyStatus. Each public shape property returns its cached
 * field when set; otherwise it calls the matching __Create_ method and hands the result and the
 * field by reference to __Init_Singleton. The created object shape stores its property list and
 * constructor only as delegates to the __CreateProperties_ and __CreateConstructor_ builders.
 * Those builders read the public shape property back through DeclaringType, so each property,
 * constructor and type shares one cached declaring shape.
 */
#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes how to create a ProductionRunSupply with no arguments. It links back to the
        /// type through the ProductionRunSupply shape property.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionRunSupply()
        {
            // EmptyArgumentState as the argument-state type marks a constructor that takes no
            // parameters, so no argument values are gathered before DefaultConstructor runs.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunSupply, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Reading ProductionRunSupply returns the cached shape or builds it. The cast
                // throws InvalidCastException if that shape is not an object type shape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunSupply(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets the generated shape for &WlOw1$L...bly$1;.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch> ProductionRunSupplyBatch => __ProductionRunSupplyBatch ?? __Init_Singleton<ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>>(ref __ProductionRunSupplyBatch, __Create_ProductionRunSupplyBatch());

        /// <summary>
        /// Wraps the two builder methods in an object type shape for ProductionRunSupplyBatch. Each
        /// call makes a new instance, and the shape property decides which one is kept.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch> __Create_ProductionRunSupplyBatch()
        {
            // The object shape is returned with its properties and constructor not yet built.
            // Nothing in this method reads the cached field.
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>
            {
                // These are method-group delegates, not calls. Both builders read the
                // ProductionRunSupplyBatch property for DeclaringType. If they ran here, before
                // __Init_Singleton stores the result, that property would find its field empty,
                // call this method again and recurse without end.
                PropertiesFactory = __CreateProperties_ProductionRunSupplyBatch,
                ConstructorFactory = __CreateConstructor_ProductionRunSupplyBatch,
                Provider = this,
            };
        }

        /// <summary>
        /// Returns a new array of eleven property shapes on each call, with Position running from 0
        /// to 10 in array order. Each entry pairs the property name with static getter and setter
        /// lambdas that read and write the member directly. It also holds a lazy reflection lookup
        /// for the matching PropertyInfo and the shape of the value type, taken from the provider's
        /// other shape properties.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionRunSupplyBatch()
        {
            // Array order must agree with each Position value. Properties 0 to 4 are declared on
            // ProductionRunSupplyBatch itself, and 5 to 10 are looked up on BaseDbEntity.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>
                {
                    // A nullable Guid property; IsGetterNonNullable and IsSetterNonNullable are
                    // left unset because a Guid? value may be null. The reflection lookup must
                    // match the name, the return type Guid? and an empty index-parameter list, so
                    // an indexer or a property with another type would not be found.
                    Position = 0,
                    Name = "ProductionRunSupplyId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.ProductionRunSupplyId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, global::System.Guid? value) => obj.ProductionRunSupplyId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("ProductionRunSupplyId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>
                {
                    // Same layout as position 0. If the property is renamed, the Name string and
                    // the GetProperty string must both change with it. They are plain literals,
                    // and a stale name only shows up when MemberInfoFactory returns null.
                    Position = 1,
                    Name = "ProductionBatchId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.ProductionBatchId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, global::System.Guid? value) => obj.ProductionBatchId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("ProductionBatchId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, bool>
                {
                    // A bool cannot hold null, so both non-nullable flags are set to true here.
                    // The property type points to the provider's Boolean shape.
                    Position = 2,
                    Name = "IsConfirmed",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.IsConfirmed,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, bool value) => obj.IsConfirmed = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("IsConfirmed", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, decimal>
                {
                    // A decimal value property, so the non-nullable flags are set. The setter
                    // stores the value unchanged, with no range check, so negative or zero
                    // quantities pass straight through.
                    Position = 3,
                    Name = "DirtyQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.DirtyQuantity,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, decimal value) => obj.DirtyQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("DirtyQuantity", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, decimal>
                {
                    // Same pattern as position 3, using the provider's Decimal shape. Getter and
                    // setter take the object by ref; because ProductionRunSupplyBatch is created
                    // with new, the ref holds a reference, and writes go to the shared instance.
                    Position = 4,
                    Name = "CrackedQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.CrackedQuantity,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, decimal value) => obj.CrackedQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("CrackedQuantity", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>
                {
                    // From here on, MemberInfoFactory asks typeof(BaseDbEntity) for the
                    // PropertyInfo instead of the derived type, while Getter and Setter still go
                    // through a ProductionRunSupplyBatch reference. The Instance flag with Public
                    // and NonPublic finds the property whatever its access level. No DeclaredOnly
                    // flag is passed, so the lookup also searches base types of BaseDbEntity.
                    Position = 5,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>
                {
                    // A nullable Guid inherited from BaseDbEntity. Its flags and lookup match Id
                    // at position 5, so a null value is allowed in both directions.
                    Position = 6,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>
                {
                    // Same as position 6. The setter writes whatever value it receives, so any
                    // rule tying this value to the creating user is outside this shape.
                    Position = 7,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.DateTime>
                {
                    // DateTime is a value type, so the non-nullable flags are set. The value is
                    // copied as-is, including its Kind, without conversion.
                    Position = 8,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.DateTime>
                {
                    // Mirrors position 8 for the update timestamp and uses the same DateTime shape
                    // instance from the provider.
                    Position = 9,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, bool>
                {
                    // Last entry, position 10. A bool looked up on BaseDbEntity, so both
                    // non-nullable flags are set as at position 2.
                    Position = 10,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.ProductionRunSupplyBatch obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Constructor shape for ProductionRunSupplyBatch, reached only through the
        /// ConstructorFactory delegate set in __Create_ProductionRunSupplyBatch. By then the cached
        /// type shape can be read without recursion.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionRunSupplyBatch()
        {
            // Parameterless construction: objects are made through DefaultConstructor, then filled
            // through the property setters above.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The cast works here because __Create_ProductionRunSupplyBatch builds a
                // SourceGenObjectTypeShape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunSupplyBatch(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets the generated shape for &WlOw1$L..._Status$1;.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus> ProductionRunSupplyStatus => __ProductionRunSupplyStatus ?? __Init_Singleton<ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus>>(ref __ProductionRunSupplyStatus, __Create_ProductionRunSupplyStatus());

        /// <summary>
        /// Builds the object type shape for ProductionRunSupplyStatus in the same way as the batch
        /// shape, with its members also deferred behind delegates.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus> __Create_ProductionRunSupplyStatus()
        {
            // Provider is set to this instance, so shapes reached from this type resolve through
            // the same provider and its cached fields.
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus>
            {
                // Passing the builders as delegates keeps them from running here. Running them
                // here could re-enter the ProductionRunSupplyStatus property before its field is
                // set, as with the batch shape.
                PropertiesFactory = __CreateProperties_ProductionRunSupplyStatus,
                ConstructorFactory = __CreateConstructor_ProductionRunSupplyStatus,
                Provider = this,
            };
        }
    }
}
#pragma warning restore
