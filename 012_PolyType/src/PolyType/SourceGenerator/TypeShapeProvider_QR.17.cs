/*
 * Builds, on demand, PolyType shape descriptions for a few entity and nullable types. These are
 * one-entry attribute lists for members of Lot, the parameterless constructor shape of Lot, the
 * full object shape of LotType, and optional-value shapes for nullable BatchConfirmationPolicy,
 * DateTime and decimal. Each public shape property reads its backing field and calls
 * __Init_Singleton with a newly built shape only when that field is null. The object and optional
 * shapes store delegates rather than finished members, so properties, constructors and element
 * types are built only when those delegates are invoked. That deferral lets a property list read
 * its own declaring shape without recursing, and shapes link to each other through sibling
 * properties of this same provider.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;

    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new one-element array on every call, so changing one result leaves later
        /// results untouched. The single entry records a NotMappedAttribute for the member this
        /// factory is named for. The nine factories below follow exactly the same pattern and
        /// differ only in their names.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasEggProductionSystem()
        {
            // IsInherited = default sets the flag to false, the default of bool. A new
            // NotMappedAttribute instance is created on each call rather than reused across calls.
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Same body as the factory above: one NotMappedAttribute entry with IsInherited false,
        /// wrapped in a fresh array.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasEggProducerCode()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Identical single-entry result; changing the attribute here affects only the member this
        /// factory is paired with.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasLayDate()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Returns the same one-entry NotMappedAttribute array as its neighbours, built anew per
        /// call.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasProductionDate()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Last of the Has… factories; each one yields exactly one attribute entry.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasBestBeforeDate()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// The Is…Required factories carry the same single NotMappedAttribute entry as the Has…
        /// ones above. Only the member they are paired with differs.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsEggProductionSystemRequired()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Same single-entry array; no state is shared between calls.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsEggProducerCodeRequired()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Same pattern: a new NotMappedAttribute with IsInherited left at false.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsLayDateRequired()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Same one-entry result as the other Is…Required factories.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsProductionDateRequired()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Final attribute factory; its content matches the nine before it.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsBestBeforeDateRequired()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]{new() {Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = default }};
        }

        /// <summary>
        /// Describes Lot's parameterless constructor. The argument-state type is
        /// EmptyArgumentState, so the shape carries no parameter list and builds instances through
        /// DefaultConstructor.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Lot()
        {
            // DefaultConstructor is a static lambda, so it captures nothing from the provider.
            // MethodBaseFactory runs only when invoked. It searches public and non-public instance
            // constructors with an empty parameter list, and Reflection returns null if no such
            // constructor matches.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<Shared.Common.Entities.Lot, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // The cast requires this.Lot to be an object shape. Any other kind of shape makes
                // the cast throw InvalidCastException at the moment this method runs.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.Lot>)this.Lot,
                DefaultConstructor = static () => new Shared.Common.Entities.Lot(),
                MethodBaseFactory = () => typeof(Shared.Common.Entities.Lot).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Cached shape for LotType. A non-null backing field is returned directly, and only a read
        /// that finds the field null goes on to __Init_Singleton.
        /// </summary>
        public ITypeShape<Shared.Common.Entities.LotType> LotType
        {
            // __Create_LotType() is evaluated as an argument before __Init_Singleton runs. So a
            // whole shape object is built on each call that sees a null field, and
            // __Init_Singleton decides which instance the property returns.
            get => __LotType ?? this.__Init_Singleton<ITypeShape<Shared.Common.Entities.LotType>>(ref __LotType, __Create_LotType());
        }

        /// <summary>
        /// Builds the LotType object shape without building its members, because PropertiesFactory
        /// and ConstructorFactory receive method groups rather than results. Both of those methods
        /// read LotType. Calling them here, before the backing field is set, would make the LotType
        /// getter call __Create_LotType again and recurse without end.
        /// </summary>
        private ITypeShape<Shared.Common.Entities.LotType> __Create_LotType() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<Shared.Common.Entities.LotType>()
        {
            // Provider = this ties the shape to this provider, the same instance whose sibling
            // properties supply the property types listed below.
            Provider = this,
            PropertiesFactory = __CreateProperties_LotType,
            ConstructorFactory = __CreateConstructor_LotType,
        };

        /// <summary>
        /// Builds thirteen property shapes whose Position values run 0 through 12, matching each
        /// entry's index in the array. Each entry reads LotType and a sibling type shape, so
        /// invoking this method can trigger creation of those shapes through their own cached
        /// getters.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_LotType()
        {
            // The first five entries all use the PropertyRequirement type and differ only in name,
            // accessors and reflected member. Getters and setters are static lambdas taking the
            // instance by ref, so they allocate no closure. The reflection inside
            // MemberInfoFactory is deferred until that factory is invoked.
            return new global::PolyType.Abstractions.IPropertyShape[]{new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, Shared.Common.Enums.PropertyRequirement>()
                    {
                        // Name must match the property string passed to GetProperty. That lookup
                        // also filters by the property type PropertyRequirement and an empty
                        // index-parameter list, so a renamed or retyped property makes the factory
                        // return null instead of a PropertyInfo.
                        Position = 0,
                        Name = "EggProductionSystemRequirement",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = PropertyRequirement,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.EggProductionSystemRequirement,
                        Setter = static (ref Shared.Common.Entities.LotType o, Shared.Common.Enums.PropertyRequirement value) => o.EggProductionSystemRequirement = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.LotType).GetProperty("EggProductionSystemRequirement", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, Shared.Common.Enums.PropertyRequirement>()
                    {
                        // Same pattern as Position 0. Both non-null flags are true, which always
                        // holds for an enum value type.
                        Position = 1,
                        Name = "EggProducerCodeRequirement",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = PropertyRequirement,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.EggProducerCodeRequirement,
                        Setter = static (ref Shared.Common.Entities.LotType o, Shared.Common.Enums.PropertyRequirement value) => o.EggProducerCodeRequirement = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.LotType).GetProperty("EggProducerCodeRequirement", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, Shared.Common.Enums.PropertyRequirement>()
                    {
                        // Third PropertyRequirement entry. Its getter, setter, Name and
                        // GetProperty string must all name the same member.
                        Position = 2,
                        Name = "LayDateRequirement",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = PropertyRequirement,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.LayDateRequirement,
                        Setter = static (ref Shared.Common.Entities.LotType o, Shared.Common.Enums.PropertyRequirement value) => o.LayDateRequirement = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.LotType).GetProperty("LayDateRequirement", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, Shared.Common.Enums.PropertyRequirement>()
                    {
                        // Fourth PropertyRequirement entry, same flags and the same reflection
                        // lookup against LotType.
                        Position = 3,
                        Name = "ProductionDateRequirement",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = PropertyRequirement,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.ProductionDateRequirement,
                        Setter = static (ref Shared.Common.Entities.LotType o, Shared.Common.Enums.PropertyRequirement value) => o.ProductionDateRequirement = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.LotType).GetProperty("ProductionDateRequirement", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, Shared.Common.Enums.PropertyRequirement>()
                    {
                        // Last PropertyRequirement entry. From Position 5 on, the entries switch
                        // to string, Nullable<Guid>, DateTime and bool.
                        Position = 4,
                        Name = "BestBeforeDateRequirement",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = PropertyRequirement,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.BestBeforeDateRequirement,
                        Setter = static (ref Shared.Common.Entities.LotType o, Shared.Common.Enums.PropertyRequirement value) => o.BestBeforeDateRequirement = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.LotType).GetProperty("BestBeforeDateRequirement", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, string>()
                    {
                        // Code is a string marked non-nullable for both getter and setter, so the
                        // shape reports that null is not expected in either direction. It points
                        // to the shared String sibling shape, which Name at Position 6 uses as
                        // well.
                        Position = 5,
                        Name = "Code",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = String,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.Code,
                        Setter = static (ref Shared.Common.Entities.LotType o, string value) => o.Code = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.LotType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, string>()
                    {
                        // Second string entry, with the same non-null flags as Code and reflected
                        // on LotType itself.
                        Position = 6,
                        Name = "Name",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = String,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.Name,
                        Setter = static (ref Shared.Common.Entities.LotType o, string value) => o.Name = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.LotType).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, global::System.Nullable<global::System.Guid>>()
                    {
                        // From here to Position 12, MemberInfoFactory looks properties up on
                        // BaseDbEntity, not LotType. The getter and setter still work on a LotType
                        // reference. The two non-null flags are omitted, so they keep their
                        // default of false, matching a Nullable<Guid> that can hold null.
                        Position = 7,
                        Name = "Id",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = Nullable_Guid,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.Id,
                        Setter = static (ref Shared.Common.Entities.LotType o, global::System.Nullable<global::System.Guid> value) => o.Id = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, global::System.Nullable<global::System.Guid>>()
                    {
                        // Like Id, this Nullable<Guid> entry leaves both non-null flags false and
                        // resolves its PropertyInfo on BaseDbEntity.
                        Position = 8,
                        Name = "CreatedByUserId",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = Nullable_Guid,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.CreatedByUserId,
                        Setter = static (ref Shared.Common.Entities.LotType o, global::System.Nullable<global::System.Guid> value) => o.CreatedByUserId = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, global::System.Nullable<global::System.Guid>>()
                    {
                        // Third Nullable<Guid> entry. It shares the Nullable_Guid shape and is
                        // reflected on BaseDbEntity like the two before it.
                        Position = 9,
                        Name = "UpdatedByUserId",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = Nullable_Guid,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.UpdatedByUserId,
                        Setter = static (ref Shared.Common.Entities.LotType o, global::System.Nullable<global::System.Guid> value) => o.UpdatedByUserId = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, global::System.DateTime>()
                    {
                        // CreatedAt is a plain DateTime, so both non-null flags are set, unlike
                        // the Guid entries. Its shape is the DateTime sibling, the same one
                        // Nullable_DateTime uses as its element type.
                        Position = 10,
                        Name = "CreatedAt",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = DateTime,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.CreatedAt,
                        Setter = static (ref Shared.Common.Entities.LotType o, global::System.DateTime value) => o.CreatedAt = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, global::System.DateTime>()
                    {
                        // Same as CreatedAt: a DateTime property declared on BaseDbEntity, with
                        // getter and setter both public and non-nullable.
                        Position = 11,
                        Name = "UpdatedAt",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = DateTime,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.UpdatedAt,
                        Setter = static (ref Shared.Common.Entities.LotType o, global::System.DateTime value) => o.UpdatedAt = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    },new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.LotType, bool>()
                    {
                        // IsDeleted closes the array at Position 12. It is a bool entry reflected
                        // on BaseDbEntity, like the five entries before it.
                        Position = 12,
                        Name = "IsDeleted",
                        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                        PropertyType = Boolean,
                        Getter = static (ref Shared.Common.Entities.LotType o) => o.IsDeleted,
                        Setter = static (ref Shared.Common.Entities.LotType o, bool value) => o.IsDeleted = value,
                        MemberInfoFactory = () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true,
                    }};
        }

        /// <summary>
        /// Same construction as __CreateConstructor_Lot but for LotType. It reads LotType
        /// unqualified, which resolves to this.LotType, and it runs only when ConstructorFactory is
        /// invoked, never during __Create_LotType.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_LotType()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<Shared.Common.Entities.LotType, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // As with Lot, the cast throws if LotType ever returns a shape that is not an
                // object shape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.LotType>)LotType,
                DefaultConstructor = static () => new Shared.Common.Entities.LotType(),
                MethodBaseFactory = () => typeof(Shared.Common.Entities.LotType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Cached nullable shape for BatchConfirmationPolicy. It is written as an expression-bodied
        /// property, but the null check and creation steps are the same as for LotType.
        /// </summary>
        public ITypeShape<global::System.Nullable<Shared.Common.Enums.BatchConfirmationPolicy>> Nullable_BatchConfirmationPolicy => __Nullable_BatchConfirmationPolicy ?? this.__Init_Singleton<ITypeShape<global::System.Nullable<Shared.Common.Enums.BatchConfirmationPolicy>>>(ref __Nullable_BatchConfirmationPolicy, __Create_Nullable_BatchConfirmationPolicy());

        /// <summary>
        /// Describes Nullable&lt;BatchConfirmationPolicy&gt; as an optional value wrapping
        /// BatchConfirmationPolicy. ElementTypeFactory is a lambda, so building this shape does not
        /// force the enum's shape into existence.
        /// </summary>
        private ITypeShape<global::System.Nullable<Shared.Common.Enums.BatchConfirmationPolicy>> __Create_Nullable_BatchConfirmationPolicy() => new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<Shared.Common.Enums.BatchConfirmationPolicy>, Shared.Common.Enums.BatchConfirmationPolicy>()
        {
            // NoneConstructor yields default, a Nullable whose HasValue is false. SomeConstructor
            // wraps a value by implicit conversion. Deconstructor returns HasValue and outputs the
            // stored value, or the enum value with underlying zero when empty.
            Provider = this,
            ElementTypeFactory = () => BatchConfirmationPolicy,
            NoneConstructor = () => default,
            SomeConstructor = static t => t,
            Deconstructor = static (global::System.Nullable<Shared.Common.Enums.BatchConfirmationPolicy> t, out Shared.Common.Enums.BatchConfirmationPolicy value) => { value = t.GetValueOrDefault(); return t.HasValue; },
        };

        /// <summary>
        /// Cached optional shape for Nullable&lt;DateTime&gt;, read and created through the same
        /// field-then-__Init_Singleton path.
        /// </summary>
        public ITypeShape<global::System.Nullable<global::System.DateTime>> Nullable_DateTime => __Nullable_DateTime ?? this.__Init_Singleton<ITypeShape<global::System.Nullable<global::System.DateTime>>>(ref __Nullable_DateTime, __Create_Nullable_DateTime());

        /// <summary>
        /// The element shape comes from the DateTime sibling, the same shape the CreatedAt and
        /// UpdatedAt entries use.
        /// </summary>
        private ITypeShape<global::System.Nullable<global::System.DateTime>> __Create_Nullable_DateTime() => new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::System.DateTime>, global::System.DateTime>()
        {
            // For a null input, Deconstructor sets value to default(DateTime), which equals
            // DateTime.MinValue, and returns false. Since MinValue is also a legal stored value,
            // only the returned bool tells the two cases apart.
            Provider = this,
            ElementTypeFactory = () => DateTime,
            NoneConstructor = () => default,
            SomeConstructor = static t => t,
            Deconstructor = static (global::System.Nullable<global::System.DateTime> t, out global::System.DateTime value) => { value = t.GetValueOrDefault(); return t.HasValue; },
        };

        /// <summary>
        /// Cached optional shape for Nullable&lt;decimal&gt;, following the same lazy pattern as
        /// the two shapes above.
        /// </summary>
        public ITypeShape<global::System.Nullable<decimal>> Nullable_Decimal => __Nullable_Decimal ?? this.__Init_Singleton<ITypeShape<global::System.Nullable<decimal>>>(ref __Nullable_Decimal, __Create_Nullable_Decimal());

        /// <summary>
        /// The element type is the Decimal sibling shape, fetched only when ElementTypeFactory is
        /// invoked.
        /// </summary>
        private ITypeShape<global::System.Nullable<decimal>> __Create_Nullable_Decimal() => new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<decimal>, decimal>()
        {
            // For 2.5m, Deconstructor outputs 2.5 and returns true. For null it outputs 0 and
            // returns false, so a stored 0m and an absent value differ only in the returned bool.
            Provider = this,
            ElementTypeFactory = () => Decimal,
            NoneConstructor = () => default,
            SomeConstructor = static t => t,
            Deconstructor = static (global::System.Nullable<decimal> t, out decimal value) => { value = t.GetValueOrDefault(); return t.HasValue; },
        };
    }
}
