/*
 * Describes the shapes of the Location, LocationType and Lot entity types for PolyType and exposes
 * each one as a lazily created ITypeShape property on TypeShapeProvider_QR. Reading a shape
 * property such as LocationType returns its backing field when that field is set. Otherwise it
 * builds a SourceGenObjectTypeShape and passes both the field (by ref) and the new shape to
 * __Init_Singleton. The object shape holds only factory delegates, so its property list and
 * constructor are built on first demand rather than while the shape is created. Those deferred
 * builders read the shape properties back (DeclaringType, String, Boolean, List_Location), which
 * is why creating a shape and building its members are kept apart.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;

    /// <summary>
    /// type shape provider for assembly 'QR'
    /// </summary>
    [ExcludeFromCodeCoverage]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the constructor shape for Location as a parameterless constructor.
        /// EmptyArgumentState as the second type argument means no constructor arguments are
        /// collected before the call.
        /// </summary>
        private IConstructorShape __CreateConstructor_Location()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.Location, EmptyArgumentState>
            {
                // The Location property is typed as ITypeShape, so this cast is needed to get the
                // IObjectTypeShape that DeclaringType requires. A shape of any other kind would
                // make the cast throw InvalidCastException.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Location>)this.Location,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Location(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Location).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets an instance of <see cref="global::Shared.Common.Entities.LocationType"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.LocationType> LocationType => 
            this.__LocationType ?? this.__Init_Singleton(ref this.__LocationType, this.__Create_LocationType());

        /// <summary>
        /// Creates the LocationType shape without touching any of its members. The property and
        /// constructor builders read this.LocationType for their DeclaringType, and the backing
        /// field is still null while this method runs. Building them here would therefore re-enter
        /// the LocationType getter and recurse without end.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.LocationType> __Create_LocationType()
        {
            var __result = new SourceGenObjectTypeShape<global::Shared.Common.Entities.LocationType>
            {
                // Assigning method groups creates delegates bound to this provider. Nothing runs
                // until a consumer asks the shape for its properties or its constructor, and by
                // then the LocationType getter can return a shape.
                PropertiesFactory = __CreateProperties_LocationType,
                ConstructorFactory = __CreateConstructor_LocationType,
            };

            // Links the finished shape to this provider instance before the getter hands it on for
            // caching.
            __result.Provider = this;
            return __result;
        }

        /// <summary>
        /// Builds one shape per LocationType property, thirteen in all, and each Position equals
        /// the entry's array index, from 0 to 12. Each getter and setter takes the instance as a
        /// ref parameter. The same delegate signature can then change a struct in place instead of
        /// a copy; for a class the reference is simply passed through.
        /// </summary>
        private IPropertyShape[] __CreateProperties_LocationType()
        {
            // Every entry reads this.LocationType and shared element shapes such as this.String.
            // In the shown code this method is reached only through PropertiesFactory, after the
            // LocationType getter has produced the shape.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, string>
                {
                    // The static lambdas capture nothing, so no closure is allocated per entry.
                    // MemberInfoFactory delays the reflection lookup until it is invoked. It
                    // matches the name, the return type string and an empty index-parameter list,
                    // so an indexer can never be picked.
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.String,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, string value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LocationType).GetProperty("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, string>
                {
                    // Code mirrors Name at Position 1, and its PropertyType reuses the single
                    // this.String shape instead of creating a new string shape for each property.
                    Position = 1,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.String,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, string value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LocationType).GetProperty("Code", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, bool>
                {
                    // The bool entries IsSystem through HasStock (Positions 2 to 5) share
                    // this.Boolean and set both non-nullable flags, since a bool value cannot be
                    // null.
                    Position = 2,
                    Name = "IsSystem",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.Boolean,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.IsSystem,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, bool value) => obj.IsSystem = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LocationType).GetProperty("IsSystem", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, bool>
                {
                    Position = 3,
                    Name = "IsRoot",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.Boolean,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.IsRoot,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, bool value) => obj.IsRoot = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LocationType).GetProperty("IsRoot", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, bool>
                {
                    // ProducesEggs keeps the same bool pattern; Position 4 makes it the fifth
                    // slot, matching its place in the array.
                    Position = 4,
                    Name = "ProducesEggs",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.Boolean,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.ProducesEggs,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, bool value) => obj.ProducesEggs = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LocationType).GetProperty("ProducesEggs", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, bool>
                {
                    Position = 5,
                    Name = "HasStock",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.Boolean,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.HasStock,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, bool value) => obj.HasStock = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LocationType).GetProperty("HasStock", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>
                {
                    // Locations is the only collection member, typed by this.List_Location. Unlike
                    // the string and plain value-type entries, it leaves IsGetterNonNullable and
                    // IsSetterNonNullable unset, so a null list is within what this shape allows
                    // on read and write.
                    Position = 6,
                    Name = "Locations",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.List_Location,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.Locations,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location> value) => obj.Locations = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.LocationType).GetProperty("Locations", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, global::System.Guid?>
                {
                    // From Id onward, MemberInfoFactory looks the property up on BaseDbEntity
                    // instead of LocationType, while the getter and setter still act through a
                    // LocationType reference. Id is a Guid? and carries no non-nullable flags, so
                    // null remains a valid value.
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, global::System.Guid?>
                {
                    // CreatedByUserId repeats the Id pattern: the shared Nullable_Guid shape, a
                    // lookup on BaseDbEntity, and no non-nullable flags.
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, global::System.Guid?>
                {
                    // UpdatedByUserId takes Position 9 with the same nullable Guid pattern as the
                    // two entries before it.
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, global::System.DateTime>
                {
                    // DateTime is a non-nullable value type, so CreatedAt and UpdatedAt set both
                    // non-nullable flags again, even though they are resolved on BaseDbEntity like
                    // the Guid? entries.
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.DateTime,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, global::System.DateTime>
                {
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.DateTime,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Shared.Common.Entities.LocationType, bool>
                {
                    // IsDeleted is the last entry, at Position 12, which gives the array its
                    // thirteen elements. An entry appended after it would take Position 13 to keep
                    // the sequence contiguous with the indices.
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                    PropertyType = this.Boolean,
                    Getter = static (ref global::Shared.Common.Entities.LocationType obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.LocationType obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Builds the parameterless constructor shape for LocationType. It is reached through
        /// ConstructorFactory, after the LocationType getter has returned the shape.
        /// </summary>
        private IConstructorShape __CreateConstructor_LocationType()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.LocationType, EmptyArgumentState>
            {
                // When ConstructorFactory runs, this.LocationType returns the existing shape, so
                // the constructor points back at the object shape that owns it. DefaultConstructor
                // calls new directly. MethodBaseFactory resolves the ConstructorInfo by reflection
                // only when asked, searching public and non-public instance constructors that take
                // no parameters.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.LocationType>)this.LocationType,
                DefaultConstructor = static () => new global::Shared.Common.Entities.LocationType(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.LocationType).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets an instance of <see cref="global::Shared.Common.Entities.Lot"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Lot> Lot => 
            this.__Lot ?? this.__Init_Singleton(ref this.__Lot, this.__Create_Lot());

        /// <summary>
        /// Creates the Lot shape with the same deferred pattern as LocationType. The object shape
        /// gets only its property and constructor factories, so none of Lot's members are built
        /// during creation.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.Lot> __Create_Lot()
        {
            var __result = new SourceGenObjectTypeShape<global::Shared.Common.Entities.Lot>
            {
                // Passing method groups rather than calling them keeps this creation step from
                // invoking the builders, so they run later, once the Lot getter has a shape to
                // return.
                PropertiesFactory = __CreateProperties_Lot,
                ConstructorFactory = __CreateConstructor_Lot,
            };

            // Sets the owning provider before the shape is returned and passed to __Init_Singleton
            // by the Lot getter.
            __result.Provider = this;
            return __result;
        }
    }
}
