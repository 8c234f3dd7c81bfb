/*
 * Builds and caches descriptions ("shapes") of TradeLot, TerminalType, ulong and UOM for the
 * PolyType source-generated model, so that other code can list each type's properties and create
 * instances through delegates instead of reflection. A public shape property such as TradeLot
 * returns its backing field when it is already set. Otherwise it calls the matching __Create_
 * method and passes the field by reference, together with the new shape, to __Init_Singleton, and
 * returns what that call gives back. Each object shape holds the property and constructor
 * factories as method groups, not as results, so those arrays and shapes are built only when the
 * factories are invoked. Those builders then read the public shape property again to fill
 * DeclaringType, which ties every member back to the cached shape of its type.
 */
#pragma warning disable

#nullable enable annotations

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// The field is read first, so after the first successful call the cached shape is returned
        /// without building anything. On a cold read, __Create_TradeLot() is evaluated as an
        /// argument before __Init_Singleton runs, so a new shape object exists before the cache
        /// decides what to return.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.TradeLot> TradeLot => (__TradeLot ?? this.__Init_Singleton(ref __TradeLot, __Create_TradeLot()));
        /// <summary>
        /// Assembles the TradeLot object shape without touching any property or constructor. The
        /// two factories are stored as delegates, so __CreateProperties_TradeLot and
        /// __CreateConstructor_TradeLot run only when something asks the shape for them, and by
        /// then the TradeLot property can serve the cached instance they refer to.
        /// </summary>
        private global::PolyType.ITypeShape<Shared.Common.Entities.TradeLot> __Create_TradeLot()
        {
            // The object initializer wires only the factories; nothing in this block reads the
            // TradeLot property, so building the shape cannot re-enter the lazy getter.
            global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TradeLot> objectShape = new()
            {
                PropertiesFactory = __CreateProperties_TradeLot,
                ConstructorFactory = __CreateConstructor_TradeLot,
            };

            // The provider link is set after the initializer, before the shape is handed back, so
            // the returned shape carries this provider reference.
            objectShape.Provider = this;
            return objectShape;
        }

        /// <summary>
        /// Returns ten property shapes for TradeLot. Each Position equals its index in the array (0
        /// to 9): the four members looked up on TradeLot come first, then the six whose reflection
        /// lookup targets BaseDbEntity. A new array and new shape objects are created on every
        /// call.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TradeLot() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, string>
            {
                // TradeLot is typed as ITypeShape<TradeLot>, and the explicit cast to
                // IObjectTypeShape relies on __Create_TradeLot producing a
                // SourceGenObjectTypeShape. Reading TradeLot here goes through the same lazy
                // getter, so when the field is already set it yields the cached shape, not a
                // second one. Code is a string, and because both NonNullable flags are true its
                // getter and setter are marked as not taking null. The MemberInfoFactory looks the
                // property up by name, binding flags, return type and an empty index list, and
                // only when invoked.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 0,
                Name = "Code",
                PropertyType = String,
                Getter = static obj => obj.Code,
                Setter = static (ref obj, value) => obj.Code = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TradeLot).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.DateTime>
            {
                // ProductionDate is a DateTime value type, so both nullability flags are true. The
                // static getter and setter capture nothing and read or assign the property
                // directly, with no reflection.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 1,
                Name = "ProductionDate",
                PropertyType = DateTime,
                Getter = static obj => obj.ProductionDate,
                Setter = static (ref obj, value) => obj.ProductionDate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TradeLot).GetProperty("ProductionDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::Shared.Common.Enums.EggProducerTypeCode>
            {
                // EggProducerTypeCode has both a getter and a setter. Its PropertyType points to
                // this provider's EggProducerTypeCode shape member, and the reflection lookup
                // matches the property by name and by the type
                // Shared.Common.Enums.EggProducerTypeCode.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 2,
                Name = "EggProducerTypeCode",
                PropertyType = EggProducerTypeCode,
                Getter = static obj => obj.EggProducerTypeCode,
                Setter = static (ref obj, value) => obj.EggProducerTypeCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TradeLot).GetProperty("EggProducerTypeCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.EggProducerTypeCode), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::Shared.Common.ValueObjects.EggProducerType>
            {
                // EggProducerType has a Getter and IsGetterPublic but no Setter and no setter
                // flags. Through this shape the member can be read and never assigned, which makes
                // it one-way data unlike the other nine.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 3,
                Name = "EggProducerType",
                PropertyType = EggProducerType,
                Getter = static obj => obj.EggProducerType,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TradeLot).GetProperty("EggProducerType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.ValueObjects.EggProducerType), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.Guid?>
            {
                // Id is a Guid?, so neither NonNullable flag is set and null is a legal value in
                // both directions. The reflection lookup uses typeof(BaseDbEntity), not TradeLot,
                // while the Getter and Setter still access the member through a TradeLot instance.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 4,
                Name = "Id",
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.Guid?>
            {
                // CreatedByUserId follows the same pattern as Id: a nullable Guid, getter and
                // setter both public, and MemberInfo resolved on BaseDbEntity.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 5,
                Name = "CreatedByUserId",
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.Guid?>
            {
                // UpdatedByUserId matches CreatedByUserId in type, flags and lookup target. Its
                // Position of 6 keeps array order and Position in step.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 6,
                Name = "UpdatedByUserId",
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.DateTime>
            {
                // CreatedAt is a non-nullable DateTime looked up on BaseDbEntity. Both NonNullable
                // flags are set, unlike the Guid? members before it.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 7,
                Name = "CreatedAt",
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, global::System.DateTime>
            {
                // UpdatedAt mirrors CreatedAt. With Position 8 it is the second-to-last entry.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 8,
                Name = "UpdatedAt",
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TradeLot, bool>
            {
                // IsDeleted is declared as bool in the generic argument and as System.Boolean in
                // the reflection lookup. Both name the same runtime type, so GetProperty matches
                // the property's return type.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
                Position = 9,
                Name = "IsDeleted",
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };

        /// <summary>
        /// Describes construction with EmptyArgumentState, meaning no constructor arguments are
        /// gathered. An instance comes from DefaultConstructor, and values are then assigned
        /// through the property setters above, so EggProducerType, which has no setter, cannot be
        /// filled that way. MethodBaseFactory resolves the parameterless instance constructor by
        /// reflection only when invoked.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TradeLot() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TradeLot, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // The same cast and lazy read of the TradeLot property used by the property shapes.
            // Constructor and properties therefore report the same declaring shape once the field
            // is cached.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TradeLot>)TradeLot,
            DefaultConstructor = static () => new global::Shared.Common.Entities.TradeLot(),
            MethodBaseFactory = static () => (global::System.Reflection.MethodBase)typeof(global::Shared.Common.Entities.TradeLot).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null)!,
            IsPublic = true,
        };

        /// <summary>
        /// Builds the TerminalType object shape in the same way as TradeLot. The properties and
        /// constructor factories are stored unevaluated, and the provider link is attached before
        /// returning.
        /// </summary>
        private global::PolyType.ITypeShape<Shared.Common.Entities.TerminalType> __Create_TerminalType()
        {
            // Only method groups are assigned here, so no property shapes exist until
            // PropertiesFactory is called.
            global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalType> objectShape = new()
            {
                PropertiesFactory = __CreateProperties_TerminalType,
                ConstructorFactory = __CreateConstructor_TerminalType,
            };

            // The provider is attached before the shape leaves this method, so callers never
            // receive a TerminalType shape without it.
            objectShape.Provider = this;
            return objectShape;
        }

        /// <summary>
        /// Returns eight property shapes for TerminalType, Positions 0 to 7 in array order. Name
        /// and Code come first and are looked up on TerminalType; the remaining six are looked up
        /// on BaseDbEntity.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalType() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, string>
            {
                // Name is a string with both NonNullable flags true. DeclaringType comes from the
                // TerminalType shape property of this provider, cast to IObjectTypeShape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                Position = 0,
                Name = "Name",
                PropertyType = String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalType).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, string>
            {
                // Code on TerminalType has the same layout as Name but sits at Position 1. Its
                // reflection lookup is against TerminalType, not TradeLot.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                Position = 1,
                Name = "Code",
                PropertyType = String,
                Getter = static obj => obj.Code,
                Setter = static (ref obj, value) => obj.Code = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Guid?>
            {
                // Id is a nullable Guid resolved on BaseDbEntity, so no NonNullable flags are set.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                Position = 2,
                Name = "Id",
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Guid?>
            {
                // CreatedByUserId is a nullable Guid with a public getter and setter, and its
                // MemberInfo is looked up on BaseDbEntity.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                Position = 3,
                Name = "CreatedByUserId",
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Guid?>
            {
                // UpdatedByUserId has the same settings as CreatedByUserId, at Position 4.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                Position = 4,
                Name = "UpdatedByUserId",
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.DateTime>
            {
                // CreatedAt is a DateTime value type, so both directions are marked non-nullable.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                Position = 5,
                Name = "CreatedAt",
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.DateTime>
            {
                // UpdatedAt matches CreatedAt, at Position 6.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                Position = 6,
                Name = "UpdatedAt",
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, bool>
            {
                // IsDeleted is the last entry at Position 7. It is bool here and System.Boolean in
                // the lookup, which is the same type.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
                Position = 7,
                Name = "IsDeleted",
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };

        /// <summary>
        /// TerminalType is built with no arguments by DefaultConstructor and then filled through
        /// the eight setters above. MethodBaseFactory finds the parameterless instance constructor
        /// by reflection when invoked.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalType() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalType, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // This links the constructor shape to the cached TerminalType shape through the lazy
            // property read.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.TerminalType>)TerminalType,
            DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalType(),
            MethodBaseFactory = static () => (global::System.Reflection.MethodBase)typeof(global::Shared.Common.Entities.TerminalType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null)!,
            IsPublic = true,
        };

        /// <summary>
        /// This uses the same cache-or-create pattern as TradeLot, keyed on the __UInt64 field.
        /// </summary>
        public global::PolyType.ITypeShape<ulong> UInt64 => (__UInt64 ?? this.__Init_Singleton(ref __UInt64, __Create_UInt64()));
        /// <summary>
        /// ulong gets an object shape with neither PropertiesFactory nor ConstructorFactory. The
        /// shape carries only the type and the provider link, with no members or constructor
        /// described.
        /// </summary>
        private global::PolyType.ITypeShape<ulong> __Create_UInt64()
        {
            // With an empty initializer, neither factory property is assigned a value here.
            global::PolyType.SourceGenModel.SourceGenObjectTypeShape<ulong> objectShape = new();

            // The provider link is still attached, so this memberless shape is tied to this
            // provider like the others.
            objectShape.Provider = this;
            return objectShape;
        }

        /// <summary>
        /// UOM follows the same lazy pattern: the cached __UOM field is returned when set,
        /// otherwise __Create_UOM builds a shape and __Init_Singleton receives it together with the
        /// field.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.UOM> UOM => (__UOM ?? this.__Init_Singleton(ref __UOM, __Create_UOM()));
        /// <summary>
        /// This builds the UOM object shape. Its property and constructor builders are held as
        /// delegates and run only when requested.
        /// </summary>
        private global::PolyType.ITypeShape<Shared.Common.Entities.UOM> __Create_UOM()
        {
            // The factories named here are method groups on this class, resolved when the shape
            // invokes them and not while this method runs.
            global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.UOM> objectShape = new()
            {
                PropertiesFactory = __CreateProperties_UOM,
                ConstructorFactory = __CreateConstructor_UOM,
            };

            // The provider reference is set before the UOM shape is returned.
            objectShape.Provider = this;
            return objectShape;
        }
    }
}
