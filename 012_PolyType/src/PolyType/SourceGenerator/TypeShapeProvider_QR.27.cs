/*
 * Provides strongly typed read and write accessors for the properties of several packaging
 * entities: PackagingMaterialAllocation, PackagingMaterialType, PackSpec, PackSpecLevel,
 * PackSpecMaterial and PackSpecOperationType. These accessors are nested inside the
 * TypeShapeProvider_QR shape provider. Each getter takes an entity by reference and returns one
 * property. Each matching setter writes one value back. For PackagingMaterialAllocation there is
 * also a third method per property, which resolves the property's MemberInfo by reflection,
 * matching on name, exact property type and no index parameters. Properties declared on
 * BaseDbEntity are reached through a cast to that base type, and their MemberInfo is looked up on
 * BaseDbEntity itself. __Closure holds no fields, so the methods share no state and can be called
 * in any order.
 */
namespace PolyType.SourceGenerator
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::Nerdbank.MessagePack;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;
    using global::PolyType.Utilities;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        [global::System.Serializable]
        private sealed partial class __Closure
        {
            /// <summary>
            /// Finds OriginLocation by reflection. The flags admit public and non-public instance
            /// properties, the return type must be exactly Location, and EmptyTypes excludes
            /// indexers. The null binder selects the default binder. GetProperty returns null when
            /// nothing matches, so renaming or retyping the property makes this method return null
            /// instead of throwing.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_OriginLocation()
                => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OriginLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads DestinationLocation directly from the instance. Passing the entity by ref
            /// gives getters and setters one signature, and lets a setter write into the caller's
            /// storage rather than into a copy if the declaring type is ever a value type.
            /// </summary>
            internal global::Shared.Common.Entities.Location __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_DestinationLocation(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => obj.DestinationLocation;
            /// <summary>
            /// Assigns DestinationLocation. If the entity is a reference type, the object itself
            /// changes, so every holder of that reference sees the new value.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_DestinationLocation(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::Shared.Common.Entities.Location value)
                => obj.DestinationLocation = value;
            /// <summary>
            /// Uses the same lookup as OriginLocation, but keyed on the string
            /// "DestinationLocation". Both expect Location, so changing one property's type breaks
            /// only its own lookup.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_DestinationLocation()
                => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("DestinationLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Returns the Lot navigation. Lot and OutputLot share the Lot type, so only the
            /// property name keeps these accessors apart; swapping them would compile and silently
            /// cross the two values.
            /// </summary>
            internal global::Shared.Common.Entities.Lot __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_Lot(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => obj.Lot;
            /// <summary>
            /// Stores the given Lot. This method makes no null check; whatever the property setter
            /// accepts is passed straight through.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_Lot(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::Shared.Common.Entities.Lot value)
                => obj.Lot = value;
            /// <summary>
            /// Here the property and its type have the same name. The string literal names the
            /// property being searched for, and typeof(Lot) is the required return type.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_Lot()
                => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("Lot", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Returns OriginHandlingUnit. Origin and destination handling units are both
            /// HandlingUnit, and each keeps its own getter, setter and lookup triple.
            /// </summary>
            internal global::Shared.Common.Entities.HandlingUnit __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_OriginHandlingUnit(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => obj.OriginHandlingUnit;
            /// <summary>
            /// Writes OriginHandlingUnit through the by-ref parameter. No other property is
            /// touched, so related keys on the entity are not updated here.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_OriginHandlingUnit(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::Shared.Common.Entities.HandlingUnit value)
                => obj.OriginHandlingUnit = value;
            /// <summary>
            /// Reflection lookup for OriginHandlingUnit, requiring the HandlingUnit return type. A
            /// property with the same name but a different type yields null.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_OriginHandlingUnit()
                => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OriginHandlingUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads DestinationHandlingUnit, the counterpart of OriginHandlingUnit above.
            /// </summary>
            internal global::Shared.Common.Entities.HandlingUnit __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_DestinationHandlingUnit(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => obj.DestinationHandlingUnit;
            /// <summary>
            /// Assigns DestinationHandlingUnit. As with every setter in this class, the value is
            /// written without validation.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_DestinationHandlingUnit(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::Shared.Common.Entities.HandlingUnit value)
                => obj.DestinationHandlingUnit = value;
            /// <summary>
            /// Resolves DestinationHandlingUnit on PackagingMaterialAllocation itself, because the
            /// property is declared there rather than on BaseDbEntity.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_DestinationHandlingUnit()
                => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("DestinationHandlingUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads the PackSpec navigation. Because PackSpec has its own accessors further down,
            /// traversing this value leads into those methods.
            /// </summary>
            internal global::Shared.Common.Entities.PackSpec __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_PackSpec(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => obj.PackSpec;
            /// <summary>
            /// Replaces the PackSpec reference held by the allocation. Nothing else on the
            /// allocation is adjusted by this method.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_PackSpec(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::Shared.Common.Entities.PackSpec value)
                => obj.PackSpec = value;
            /// <summary>
            /// Looks up PackSpec with return type PackSpec. As with Lot, the literal gives the
            /// property name and typeof gives its type.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_PackSpec()
                => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Returns the allocation's PackSpecMaterial, the same entity type whose accessors
            /// appear later in this class.
            /// </summary>
            internal global::Shared.Common.Entities.PackSpecMaterial __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_PackSpecMaterial(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => obj.PackSpecMaterial;
            /// <summary>
            /// Assigns PackSpecMaterial. Expression-bodied setters like this one only perform the
            /// assignment and return nothing.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_PackSpecMaterial(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::Shared.Common.Entities.PackSpecMaterial value)
                => obj.PackSpecMaterial = value;
            /// <summary>
            /// Lookup for PackSpecMaterial, requiring an exact PackSpecMaterial return type and
            /// public or non-public instance visibility.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_PackSpecMaterial()
                => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("PackSpecMaterial", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.PackSpecMaterial), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads OutputLot, the second Lot-typed member, which is kept distinct from Lot above.
            /// </summary>
            internal global::Shared.Common.Entities.Lot __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_OutputLot(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => obj.OutputLot;
            /// <summary>
            /// Writes OutputLot. Assigning the same Lot object to both Lot and OutputLot is not
            /// prevented here.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_OutputLot(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::Shared.Common.Entities.Lot value)
                => obj.OutputLot = value;
            /// <summary>
            /// Lookup for OutputLot. It differs from the Lot lookup only in the name string, since
            /// both require typeof(Lot).
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_OutputLot()
                => typeof(global::Shared.Common.Entities.PackagingMaterialAllocation).GetProperty("OutputLot", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads Id through a cast to BaseDbEntity. The cast binds the base declaration, so a
            /// same-named property declared with new on the derived entity would not be read.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_Id(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id;
            /// <summary>
            /// Writes Id through the same cast. Guid? admits null, and null is stored as given.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_Id(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value;
            /// <summary>
            /// Looks up Id on typeof(BaseDbEntity) rather than the derived type, so the MemberInfo
            /// found is the base declaration. typeof(Guid?) must match exactly; a non-nullable Guid
            /// property would not be found.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_Id()
                => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// CreatedByUserId is read via BaseDbEntity, like every base-class member in this
            /// class.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_CreatedByUserId(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId;
            /// <summary>
            /// Sets CreatedByUserId. The nullable type lets callers clear it by passing null.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_CreatedByUserId(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value;
            /// <summary>
            /// Base-type lookup for CreatedByUserId, requiring a Guid? return type.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_CreatedByUserId()
                => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads UpdatedByUserId from the BaseDbEntity view of the allocation.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_UpdatedByUserId(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId;
            /// <summary>
            /// Writes UpdatedByUserId. This method does not touch UpdatedAt.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_UpdatedByUserId(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value;
            /// <summary>
            /// Finds UpdatedByUserId on BaseDbEntity with the same flag set used for every lookup
            /// in this class.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_UpdatedByUserId()
                => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads CreatedAt. It is a non-nullable DateTime, so a value is always returned and
            /// never null.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_CreatedAt(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt;
            /// <summary>
            /// Assigns CreatedAt. The DateTime passes through unchanged, with no conversion of its
            /// Kind.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_CreatedAt(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value;
            /// <summary>
            /// Lookup for CreatedAt with return type DateTime. A DateTime? property of that name
            /// would not match.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_CreatedAt()
                => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads UpdatedAt from the base entity.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_UpdatedAt(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt;
            /// <summary>
            /// Writes UpdatedAt through the base cast, independently of the user-id setters.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_UpdatedAt(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value;
            /// <summary>
            /// Base-type lookup for UpdatedAt, requiring DateTime.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_UpdatedAt()
                => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads the IsDeleted flag declared on BaseDbEntity.
            /// </summary>
            internal bool __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_IsDeleted(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted;
            /// <summary>
            /// Sets IsDeleted. Only this field changes; no related values are cleared.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialAllocation_IsDeleted(ref global::Shared.Common.Entities.PackagingMaterialAllocation obj, bool value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value;
            /// <summary>
            /// typeof(System.Boolean) is the same type as bool, so this matches the bool IsDeleted
            /// property on BaseDbEntity.
            /// </summary>
            internal global::System.Reflection.MemberInfo __PolyTypeSourceGenStaticGetter_PackagingMaterialAllocation_IsDeleted()
                => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// PackagingMaterialType accessors come as getter and setter pairs, with no reflection
            /// lookup method beside them in this class. Code is a string read directly from the
            /// entity.
            /// </summary>
            internal string __PolyTypeSourceGenStaticGetter_PackagingMaterialType_Code(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => obj.Code;
            /// <summary>
            /// Assigns Code. A null or empty string is stored as given.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_Code(ref global::Shared.Common.Entities.PackagingMaterialType obj, string value)
                => obj.Code = value;
            /// <summary>
            /// Reads Name from the material type.
            /// </summary>
            internal string __PolyTypeSourceGenStaticGetter_PackagingMaterialType_Name(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => obj.Name;
            /// <summary>
            /// Writes Name, which is independent of Code.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_Name(ref global::Shared.Common.Entities.PackagingMaterialType obj, string value)
                => obj.Name = value;
            /// <summary>
            /// Reads IsActive, a flag declared on the material type itself and separate from the
            /// base IsDeleted.
            /// </summary>
            internal bool __PolyTypeSourceGenStaticGetter_PackagingMaterialType_IsActive(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => obj.IsActive;
            /// <summary>
            /// Sets IsActive without affecting IsDeleted.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_IsActive(ref global::Shared.Common.Entities.PackagingMaterialType obj, bool value)
                => obj.IsActive = value;
            /// <summary>
            /// Reads Id through BaseDbEntity, using the same cast pattern as for the allocation.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackagingMaterialType_Id(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id;
            /// <summary>
            /// Writes the base Id of a material type. Null is allowed by the Guid? type.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_Id(ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value;
            /// <summary>
            /// Reads CreatedByUserId via the base-class cast.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackagingMaterialType_CreatedByUserId(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId;
            /// <summary>
            /// Sets CreatedByUserId on a material type.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_CreatedByUserId(ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value;
            /// <summary>
            /// Reads UpdatedByUserId from BaseDbEntity.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackagingMaterialType_UpdatedByUserId(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId;
            /// <summary>
            /// Writes UpdatedByUserId and nothing else.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_UpdatedByUserId(ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value;
            /// <summary>
            /// Returns the non-nullable CreatedAt of a material type.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackagingMaterialType_CreatedAt(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt;
            /// <summary>
            /// Assigns CreatedAt through the base cast.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_CreatedAt(ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value;
            /// <summary>
            /// Returns UpdatedAt from the base entity.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackagingMaterialType_UpdatedAt(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt;
            /// <summary>
            /// Writes UpdatedAt for a material type.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_UpdatedAt(ref global::Shared.Common.Entities.PackagingMaterialType obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value;
            /// <summary>
            /// Reads the base IsDeleted flag.
            /// </summary>
            internal bool __PolyTypeSourceGenStaticGetter_PackagingMaterialType_IsDeleted(ref global::Shared.Common.Entities.PackagingMaterialType obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted;
            /// <summary>
            /// Sets IsDeleted for a material type. This ends the PackagingMaterialType group.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackagingMaterialType_IsDeleted(ref global::Shared.Common.Entities.PackagingMaterialType obj, bool value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value;
            /// <summary>
            /// PackSpec accessors start here. Code is read directly because PackSpec declares it.
            /// </summary>
            internal string __PolyTypeSourceGenStaticGetter_PackSpec_Code(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.Code;
            /// <summary>
            /// Assigns PackSpec.Code without validation.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_Code(ref global::Shared.Common.Entities.PackSpec obj, string value)
                => obj.Code = value;
            /// <summary>
            /// Reads PackSpec.Name.
            /// </summary>
            internal string __PolyTypeSourceGenStaticGetter_PackSpec_Name(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.Name;
            /// <summary>
            /// Writes PackSpec.Name.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_Name(ref global::Shared.Common.Entities.PackSpec obj, string value)
                => obj.Name = value;
            /// <summary>
            /// Reads HandlingUnitTypeId, a nullable key kept as its own property next to the
            /// HandlingUnitType navigation.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpec_HandlingUnitTypeId(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.HandlingUnitTypeId;
            /// <summary>
            /// Writes HandlingUnitTypeId only. The HandlingUnitType navigation is set separately,
            /// so the two can disagree.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_HandlingUnitTypeId(ref global::Shared.Common.Entities.PackSpec obj, global::System.Guid? value)
                => obj.HandlingUnitTypeId = value;
            /// <summary>
            /// Reads PackSpec.IsActive.
            /// </summary>
            internal bool __PolyTypeSourceGenStaticGetter_PackSpec_IsActive(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.IsActive;
            /// <summary>
            /// Sets PackSpec.IsActive.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_IsActive(ref global::Shared.Common.Entities.PackSpec obj, bool value)
                => obj.IsActive = value;
            /// <summary>
            /// Returns the HandlingUnitType navigation object.
            /// </summary>
            internal global::Shared.Common.Entities.HandlingUnitType __PolyTypeSourceGenStaticGetter_PackSpec_HandlingUnitType(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.HandlingUnitType;
            /// <summary>
            /// Replaces HandlingUnitType without touching HandlingUnitTypeId.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_HandlingUnitType(ref global::Shared.Common.Entities.PackSpec obj, global::Shared.Common.Entities.HandlingUnitType value)
                => obj.HandlingUnitType = value;
            /// <summary>
            /// Returns the PackSpecOperationTypes list reference itself, so adding to the returned
            /// list changes the PackSpec's collection.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType> __PolyTypeSourceGenStaticGetter_PackSpec_PackSpecOperationTypes(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.PackSpecOperationTypes;
            /// <summary>
            /// Assigns the PackSpecOperationTypes list reference. Null is accepted here.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_PackSpecOperationTypes(ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType> value)
                => obj.PackSpecOperationTypes = value;
            /// <summary>
            /// Returns the PackSpecProducts list as held by the entity.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> __PolyTypeSourceGenStaticGetter_PackSpec_PackSpecProducts(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.PackSpecProducts;
            /// <summary>
            /// Replaces the PackSpecProducts list reference.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_PackSpecProducts(ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> value)
                => obj.PackSpecProducts = value;
            /// <summary>
            /// Returns PackSpecLevels. Each element is a PackSpecLevel, whose accessors follow
            /// below.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel> __PolyTypeSourceGenStaticGetter_PackSpec_PackSpecLevels(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.PackSpecLevels;
            /// <summary>
            /// Replaces the PackSpecLevels list as one reference, not element by element.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_PackSpecLevels(ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel> value)
                => obj.PackSpecLevels = value;
            /// <summary>
            /// Returns the PackSpecWarehouses list held by the PackSpec.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse> __PolyTypeSourceGenStaticGetter_PackSpec_PackSpecWarehouses(ref global::Shared.Common.Entities.PackSpec obj)
                => obj.PackSpecWarehouses;
            /// <summary>
            /// Assigns PackSpecWarehouses by reference.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_PackSpecWarehouses(ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse> value)
                => obj.PackSpecWarehouses = value;
            /// <summary>
            /// Reads the base Id of a PackSpec through BaseDbEntity.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpec_Id(ref global::Shared.Common.Entities.PackSpec obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id;
            /// <summary>
            /// Writes PackSpec Id via the base cast.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_Id(ref global::Shared.Common.Entities.PackSpec obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value;
            /// <summary>
            /// Reads CreatedByUserId from the base entity.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpec_CreatedByUserId(ref global::Shared.Common.Entities.PackSpec obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId;
            /// <summary>
            /// Sets CreatedByUserId on a PackSpec.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_CreatedByUserId(ref global::Shared.Common.Entities.PackSpec obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value;
            /// <summary>
            /// Reads UpdatedByUserId from the base entity.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpec_UpdatedByUserId(ref global::Shared.Common.Entities.PackSpec obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId;
            /// <summary>
            /// Writes UpdatedByUserId on a PackSpec.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_UpdatedByUserId(ref global::Shared.Common.Entities.PackSpec obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value;
            /// <summary>
            /// Returns CreatedAt for a PackSpec.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackSpec_CreatedAt(ref global::Shared.Common.Entities.PackSpec obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt;
            /// <summary>
            /// Assigns CreatedAt for a PackSpec.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_CreatedAt(ref global::Shared.Common.Entities.PackSpec obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value;
            /// <summary>
            /// Returns UpdatedAt for a PackSpec.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackSpec_UpdatedAt(ref global::Shared.Common.Entities.PackSpec obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt;
            /// <summary>
            /// Assigns UpdatedAt for a PackSpec.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_UpdatedAt(ref global::Shared.Common.Entities.PackSpec obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value;
            /// <summary>
            /// Reads IsDeleted for a PackSpec, which is separate from its own IsActive flag.
            /// </summary>
            internal bool __PolyTypeSourceGenStaticGetter_PackSpec_IsDeleted(ref global::Shared.Common.Entities.PackSpec obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted;
            /// <summary>
            /// Sets IsDeleted for a PackSpec, closing that group.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpec_IsDeleted(ref global::Shared.Common.Entities.PackSpec obj, bool value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value;
            /// <summary>
            /// PackSpecLevel group. PackSpecId is a nullable key stored alongside the PackSpec
            /// navigation.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecLevel_PackSpecId(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => obj.PackSpecId;
            /// <summary>
            /// Sets PackSpecId without updating the PackSpec navigation.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_PackSpecId(ref global::Shared.Common.Entities.PackSpecLevel obj, global::System.Guid? value)
                => obj.PackSpecId = value;
            /// <summary>
            /// Reads LevelNumber as a plain int. Zero and negative values pass through unchecked.
            /// </summary>
            internal int __PolyTypeSourceGenStaticGetter_PackSpecLevel_LevelNumber(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => obj.LevelNumber;
            /// <summary>
            /// Writes LevelNumber. Uniqueness across the levels of one PackSpec is not enforced
            /// here.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_LevelNumber(ref global::Shared.Common.Entities.PackSpecLevel obj, int value)
                => obj.LevelNumber = value;
            /// <summary>
            /// Returns the parent PackSpec navigation. Following it and then PackSpecLevels leads
            /// back to this level, so traversal can cycle.
            /// </summary>
            internal global::Shared.Common.Entities.PackSpec __PolyTypeSourceGenStaticGetter_PackSpecLevel_PackSpec(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => obj.PackSpec;
            /// <summary>
            /// Sets the parent PackSpec, independently of PackSpecId.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_PackSpec(ref global::Shared.Common.Entities.PackSpecLevel obj, global::Shared.Common.Entities.PackSpec value)
                => obj.PackSpec = value;
            /// <summary>
            /// Returns the PackSpecMaterials list reference held by the level.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial> __PolyTypeSourceGenStaticGetter_PackSpecLevel_PackSpecMaterials(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => obj.PackSpecMaterials;
            /// <summary>
            /// Replaces the level's PackSpecMaterials list reference.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_PackSpecMaterials(ref global::Shared.Common.Entities.PackSpecLevel obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial> value)
                => obj.PackSpecMaterials = value;
            /// <summary>
            /// Reads the base Id of a level.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecLevel_Id(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id;
            /// <summary>
            /// Writes the base Id of a level.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_Id(ref global::Shared.Common.Entities.PackSpecLevel obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value;
            /// <summary>
            /// Reads CreatedByUserId for a level.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecLevel_CreatedByUserId(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId;
            /// <summary>
            /// Writes CreatedByUserId for a level.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_CreatedByUserId(ref global::Shared.Common.Entities.PackSpecLevel obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value;
            /// <summary>
            /// Reads UpdatedByUserId for a level.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecLevel_UpdatedByUserId(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId;
            /// <summary>
            /// Writes UpdatedByUserId for a level.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_UpdatedByUserId(ref global::Shared.Common.Entities.PackSpecLevel obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value;
            /// <summary>
            /// Reads CreatedAt for a level.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackSpecLevel_CreatedAt(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt;
            /// <summary>
            /// Writes CreatedAt for a level.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_CreatedAt(ref global::Shared.Common.Entities.PackSpecLevel obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value;
            /// <summary>
            /// Reads UpdatedAt for a level.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackSpecLevel_UpdatedAt(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt;
            /// <summary>
            /// Writes UpdatedAt for a level.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_UpdatedAt(ref global::Shared.Common.Entities.PackSpecLevel obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value;
            /// <summary>
            /// Reads IsDeleted for a level.
            /// </summary>
            internal bool __PolyTypeSourceGenStaticGetter_PackSpecLevel_IsDeleted(ref global::Shared.Common.Entities.PackSpecLevel obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted;
            /// <summary>
            /// Writes IsDeleted for a level, ending the PackSpecLevel accessors.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecLevel_IsDeleted(ref global::Shared.Common.Entities.PackSpecLevel obj, bool value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value;
            /// <summary>
            /// PackSpecMaterial group. PackSpecLevelId is the nullable key linking a material to
            /// its level.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecMaterial_PackSpecLevelId(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.PackSpecLevelId;
            /// <summary>
            /// Sets PackSpecLevelId only.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_PackSpecLevelId(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.Guid? value)
                => obj.PackSpecLevelId = value;
            /// <summary>
            /// Reads PackSpecMaterialType, an enum from Shared.Common.Enums. An undefined numeric
            /// value would still be returned as is.
            /// </summary>
            internal global::Shared.Common.Enums.PackSpecMaterialType __PolyTypeSourceGenStaticGetter_PackSpecMaterial_PackSpecMaterialType(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.PackSpecMaterialType;
            /// <summary>
            /// Writes the enum without checking that the value is defined.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_PackSpecMaterialType(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::Shared.Common.Enums.PackSpecMaterialType value)
                => obj.PackSpecMaterialType = value;
            /// <summary>
            /// Reads ProductId, which is separate from the Product navigation below.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecMaterial_ProductId(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.ProductId;
            /// <summary>
            /// Sets ProductId without changing Product.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_ProductId(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.Guid? value)
                => obj.ProductId = value;
            /// <summary>
            /// Reads Quantity as a decimal, which keeps exact base-ten fractions such as 0.1.
            /// </summary>
            internal decimal __PolyTypeSourceGenStaticGetter_PackSpecMaterial_Quantity(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.Quantity;
            /// <summary>
            /// Writes Quantity. Negative or zero amounts are not rejected here.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_Quantity(ref global::Shared.Common.Entities.PackSpecMaterial obj, decimal value)
                => obj.Quantity = value;
            /// <summary>
            /// Reads QuantityPerLayer, a decimal that is independent of Quantity.
            /// </summary>
            internal decimal __PolyTypeSourceGenStaticGetter_PackSpecMaterial_QuantityPerLayer(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.QuantityPerLayer;
            /// <summary>
            /// Writes QuantityPerLayer without recomputing Quantity.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_QuantityPerLayer(ref global::Shared.Common.Entities.PackSpecMaterial obj, decimal value)
                => obj.QuantityPerLayer = value;
            /// <summary>
            /// Reads UOMId, the key paired with the UOM navigation.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecMaterial_UOMId(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.UOMId;
            /// <summary>
            /// Sets UOMId only.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_UOMId(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.Guid? value)
                => obj.UOMId = value;
            /// <summary>
            /// Reads SeparatorProductId. The separator fields mirror the main product fields as a
            /// second, parallel set.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecMaterial_SeparatorProductId(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.SeparatorProductId;
            /// <summary>
            /// Sets SeparatorProductId independently of ProductId.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_SeparatorProductId(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.Guid? value)
                => obj.SeparatorProductId = value;
            /// <summary>
            /// Reads SeparatorQuantityPerLayer as a decimal.
            /// </summary>
            internal decimal __PolyTypeSourceGenStaticGetter_PackSpecMaterial_SeparatorQuantityPerLayer(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.SeparatorQuantityPerLayer;
            /// <summary>
            /// Writes SeparatorQuantityPerLayer, separate from QuantityPerLayer.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_SeparatorQuantityPerLayer(ref global::Shared.Common.Entities.PackSpecMaterial obj, decimal value)
                => obj.SeparatorQuantityPerLayer = value;
            /// <summary>
            /// Reads SeparatorUOMId.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecMaterial_SeparatorUOMId(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.SeparatorUOMId;
            /// <summary>
            /// Sets SeparatorUOMId only.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_SeparatorUOMId(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.Guid? value)
                => obj.SeparatorUOMId = value;
            /// <summary>
            /// Returns the Product navigation. Both Product and SeparatorProduct are typed Product,
            /// so only the names distinguish them.
            /// </summary>
            internal global::Shared.Common.Entities.Product __PolyTypeSourceGenStaticGetter_PackSpecMaterial_Product(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.Product;
            /// <summary>
            /// Assigns Product without updating ProductId.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_Product(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::Shared.Common.Entities.Product value)
                => obj.Product = value;
            /// <summary>
            /// Returns the UOM navigation.
            /// </summary>
            internal global::Shared.Common.Entities.UOM __PolyTypeSourceGenStaticGetter_PackSpecMaterial_UOM(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.UOM;
            /// <summary>
            /// Assigns UOM independently of UOMId.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_UOM(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::Shared.Common.Entities.UOM value)
                => obj.UOM = value;
            /// <summary>
            /// Returns SeparatorProduct, the second Product-typed navigation.
            /// </summary>
            internal global::Shared.Common.Entities.Product __PolyTypeSourceGenStaticGetter_PackSpecMaterial_SeparatorProduct(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.SeparatorProduct;
            /// <summary>
            /// Assigns SeparatorProduct without touching SeparatorProductId.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_SeparatorProduct(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::Shared.Common.Entities.Product value)
                => obj.SeparatorProduct = value;
            /// <summary>
            /// Returns SeparatorUOM.
            /// </summary>
            internal global::Shared.Common.Entities.UOM __PolyTypeSourceGenStaticGetter_PackSpecMaterial_SeparatorUOM(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => obj.SeparatorUOM;
            /// <summary>
            /// Assigns SeparatorUOM.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_SeparatorUOM(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::Shared.Common.Entities.UOM value)
                => obj.SeparatorUOM = value;
            /// <summary>
            /// Reads the base Id of a material.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecMaterial_Id(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id;
            /// <summary>
            /// Writes the base Id of a material.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_Id(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value;
            /// <summary>
            /// Reads CreatedByUserId for a material.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecMaterial_CreatedByUserId(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId;
            /// <summary>
            /// Writes CreatedByUserId for a material.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_CreatedByUserId(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value;
            /// <summary>
            /// Reads UpdatedByUserId for a material.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecMaterial_UpdatedByUserId(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId;
            /// <summary>
            /// Writes UpdatedByUserId for a material.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_UpdatedByUserId(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value;
            /// <summary>
            /// Reads CreatedAt for a material.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackSpecMaterial_CreatedAt(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt;
            /// <summary>
            /// Writes CreatedAt for a material.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_CreatedAt(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value;
            /// <summary>
            /// Reads UpdatedAt for a material.
            /// </summary>
            internal global::System.DateTime __PolyTypeSourceGenStaticGetter_PackSpecMaterial_UpdatedAt(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt;
            /// <summary>
            /// Writes UpdatedAt for a material.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_UpdatedAt(ref global::Shared.Common.Entities.PackSpecMaterial obj, global::System.DateTime value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value;
            /// <summary>
            /// Reads IsDeleted for a material.
            /// </summary>
            internal bool __PolyTypeSourceGenStaticGetter_PackSpecMaterial_IsDeleted(ref global::Shared.Common.Entities.PackSpecMaterial obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted;
            /// <summary>
            /// Writes IsDeleted for a material, ending that group.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecMaterial_IsDeleted(ref global::Shared.Common.Entities.PackSpecMaterial obj, bool value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value;
            /// <summary>
            /// PackSpecOperationType group. PackSpecId is the nullable key to the owning PackSpec.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecOperationType_PackSpecId(ref global::Shared.Common.Entities.PackSpecOperationType obj)
                => obj.PackSpecId;
            /// <summary>
            /// Sets PackSpecId without changing the PackSpec navigation.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecOperationType_PackSpecId(ref global::Shared.Common.Entities.PackSpecOperationType obj, global::System.Guid? value)
                => obj.PackSpecId = value;
            /// <summary>
            /// Reads OperationTypeCode, an enum from Shared.Common.Enums.
            /// </summary>
            internal global::Shared.Common.Enums.OperationTypeCode __PolyTypeSourceGenStaticGetter_PackSpecOperationType_OperationTypeCode(ref global::Shared.Common.Entities.PackSpecOperationType obj)
                => obj.OperationTypeCode;
            /// <summary>
            /// Writes OperationTypeCode without checking that the enum value is defined.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecOperationType_OperationTypeCode(ref global::Shared.Common.Entities.PackSpecOperationType obj, global::Shared.Common.Enums.OperationTypeCode value)
                => obj.OperationTypeCode = value;
            /// <summary>
            /// Returns the owning PackSpec. Its PackSpecOperationTypes list can lead back to this
            /// entity.
            /// </summary>
            internal global::Shared.Common.Entities.PackSpec __PolyTypeSourceGenStaticGetter_PackSpecOperationType_PackSpec(ref global::Shared.Common.Entities.PackSpecOperationType obj)
                => obj.PackSpec;
            /// <summary>
            /// Replaces the owning PackSpec reference.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecOperationType_PackSpec(ref global::Shared.Common.Entities.PackSpecOperationType obj, global::Shared.Common.Entities.PackSpec value)
                => obj.PackSpec = value;
            /// <summary>
            /// Reads OperationType, a value object from Shared.Common.ValueObjects. It is the one
            /// property in this class that has a getter with no matching setter method.
            /// </summary>
            internal global::Shared.Common.ValueObjects.OperationType __PolyTypeSourceGenStaticGetter_PackSpecOperationType_OperationType(ref global::Shared.Common.Entities.PackSpecOperationType obj)
                => obj.OperationType;
            /// <summary>
            /// Reads the base Id of an operation-type link through BaseDbEntity.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecOperationType_Id(ref global::Shared.Common.Entities.PackSpecOperationType obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id;
            /// <summary>
            /// Writes the base Id of an operation-type link.
            /// </summary>
            internal void __PolyTypeSourceGenStaticSetter_PackSpecOperationType_Id(ref global::Shared.Common.Entities.PackSpecOperationType obj, global::System.Guid? value)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value;
            /// <summary>
            /// Reads CreatedByUserId for an operation-type link, using the same base cast as every
            /// audit field above.
            /// </summary>
            internal global::System.Guid? __PolyTypeSourceGenStaticGetter_PackSpecOperationType_CreatedByUserId(ref global::Shared.Common.Entities.PackSpecOperationType obj)
                => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId;
        }
    }
}
