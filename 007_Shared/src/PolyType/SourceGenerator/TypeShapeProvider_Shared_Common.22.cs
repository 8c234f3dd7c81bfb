/*
 * Describes four types as shapes on a partial provider class: a record with three read-only
 * properties, the int-backed enum used by that record's first property, a five-value model built
 * through a parameterless constructor plus member initializers, and an entity wired the same way.
 * Each public shape property returns its backing field when it is set. Otherwise it passes a
 * freshly built shape and a ref to that field to __Init_Singleton and returns the result. Shapes
 * refer to each other through these properties (DeclaringType, PropertyType, ParameterType), so
 * each link is resolved only when read. Property, parameter, constructor and reflection details
 * come from delegates that run only when invoked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Shared.Common.ValueObjects;
using Shared.Common.Models;
using Shared.Common.Enums;
using Shared.Common.Entities;

namespace PolyType.SourceGenerator;

internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// The source-generated <see cref="ITypeShape{T}" /> implementation for <see cref="global::Shared.Common.ValueObjects.OperationType"/>.
    /// </summary>
    public ITypeShape<global::Shared.Common.ValueObjects.OperationType> OperationType => __OperationType ?? __Init_Singleton(ref __OperationType, __Create_OperationType());

    /// <summary>
    /// Builds the object shape that the OperationType property hands to __Init_Singleton. No
    /// ConstructorFactory is set, so this provider gives the record only readable property shapes
    /// and no way to construct it.
    /// </summary>
    private ITypeShape<global::Shared.Common.ValueObjects.OperationType> __Create_OperationType()
        => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>()
        {
            // PropertiesFactory is passed as a method group and not called here. Creating this
            // shape therefore does not build the property shapes, which themselves read
            // OperationType back through DeclaringType.
            Provider = this,
            PropertiesFactory = __CreateProperties_OperationType,
            IsRecordType = true,
        };

    /// <summary>
    /// Returns a new array on every call with one shape per property, in positions 0, 1 and 2. Each
    /// entry's Position must match its index here and the order the properties use elsewhere.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming rule violation", Justification = "Generated name.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Signature follows convention.")]
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_OperationType() => new global::PolyType.Abstractions.IPropertyShape[]
    {
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, global::Shared.Common.Enums.OperationTypeCode>
        {
            // Code is typed by the provider's OperationTypeCode shape, which links this property
            // to the enum shape defined below. The getter takes the instance by ref, and being
            // static it captures no provider state. MemberInfoFactory looks the property up by
            // name, return type and an empty index-parameter list, so an indexer or a same-named
            // property of another type cannot match. It runs only if reflection data is requested.
            Position = 0,
            Name = "Code",
            DeclaringType = OperationType,
            PropertyType = OperationTypeCode,
            Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.Code,
            MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.OperationTypeCode), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, string>
        {
            // Name is typed by the provider's String shape. IsGetterNonNullable marks the string
            // getter as non-null in the shape's metadata. The getter itself does not check for
            // null.
            Position = 1,
            Name = "Name",
            DeclaringType = OperationType,
            PropertyType = String,
            Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.Name,
            MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, bool>
        {
            // Third and last property of the record. Its bool value is described by the provider's
            // Boolean shape, and it follows the same getter and reflection pattern as Code and
            // Name.
            Position = 2,
            Name = "CanBeUsedInPackSpec",
            DeclaringType = OperationType,
            PropertyType = Boolean,
            Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.CanBeUsedInPackSpec,
            MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("CanBeUsedInPackSpec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
    };

    /// <summary>
    /// The source-generated <see cref="ITypeShape{T}" /> implementation for <see cref="global::Shared.Common.Enums.OperationTypeCode"/>.
    /// </summary>
    public ITypeShape<global::Shared.Common.Enums.OperationTypeCode> OperationTypeCode => __OperationTypeCode ?? __Init_Singleton(ref __OperationTypeCode, __Create_OperationTypeCode());

    /// <summary>
    /// Enum shape with int as the underlying type. UnderlyingTypeFactory defers reading the
    /// provider's Int32 shape until it is needed. Members, by contrast, is filled immediately by
    /// calling the dictionary method when this shape is created.
    /// </summary>
    private ITypeShape<global::Shared.Common.Enums.OperationTypeCode> __Create_OperationTypeCode()
        => new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.OperationTypeCode, int>()
        {
            // Provider is set to this instance so that lookups starting from the enum shape return
            // to the same provider that cached it.
            Provider = this,
            UnderlyingTypeFactory = () => Int32,
            Members = __CreateMemberDictionary_OperationTypeCode(),
        };

    /// <summary>
    /// Maps each enum member name to its int value. It is static and needs no provider state, and
    /// each call returns a new dictionary. Entries use indexer assignment, so a repeated name would
    /// overwrite the earlier value instead of throwing.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Signature follows convention.")]
    private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_OperationTypeCode() => new global::System.Collections.Generic.Dictionary<string, int>
    {
        // Entries are listed alphabetically, not by value. The nine values run from 0 to 8; for
        // example, "Incoming" maps to 0, "Outgoing" to 1 and "ProductionOut" to 8. Renaming or
        // renumbering a member of the enum requires the matching key or value here to change as
        // well.
        ["Adjustment"] = 5,
        ["External"] = 3,
        ["Hatchery"] = 4,
        ["Incoming"] = 0,
        ["Internal"] = 2,
        ["Outgoing"] = 1,
        ["Production"] = 6,
        ["ProductionIn"] = 7,
        ["ProductionOut"] = 8,
    };

    /// <summary>
    /// The source-generated <see cref="ITypeShape{T}" /> implementation for <see cref="global::Shared.Common.Models.OutstandingOrderDemandEntry"/>.
    /// </summary>
    public ITypeShape<global::Shared.Common.Models.OutstandingOrderDemandEntry> OutstandingOrderDemandEntry => __OutstandingOrderDemandEntry ?? __Init_Singleton(ref __OutstandingOrderDemandEntry, __Create_OutstandingOrderDemandEntry());

    /// <summary>
    /// Object shape for the demand entry. Unlike OperationType, it sets ConstructorFactory as well,
    /// so the shape can both read the five properties and build new instances from collected
    /// arguments.
    /// </summary>
    private ITypeShape<global::Shared.Common.Models.OutstandingOrderDemandEntry> __Create_OutstandingOrderDemandEntry()
        => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Models.OutstandingOrderDemandEntry>()
        {
            // Both factories are passed as delegates, so neither the property shapes nor the
            // constructor shape is built until it is first requested.
            Provider = this,
            PropertiesFactory = __CreateProperties_OutstandingOrderDemandEntry,
            ConstructorFactory = __CreateConstructor_OutstandingOrderDemandEntry,
        };

    /// <summary>
    /// Five property shapes, in positions 0 to 4. The same order is used by the argument tuple and
    /// the constructor parameters below, so reordering one requires reordering all three.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming rule violation", Justification = "Generated name.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Signature follows convention.")]
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_OutstandingOrderDemandEntry() => new global::PolyType.Abstractions.IPropertyShape[]
    {
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.OutstandingOrderDemandEntry, global::System.DateTime>
        {
            // PromisedDeliveryDate is typed by the provider's DateTime shape. Its getter reads the
            // value straight from the instance passed by ref.
            Position = 0,
            Name = "PromisedDeliveryDate",
            DeclaringType = OutstandingOrderDemandEntry,
            PropertyType = DateTime,
            Getter = static (ref global::Shared.Common.Models.OutstandingOrderDemandEntry obj) => obj.PromisedDeliveryDate,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("PromisedDeliveryDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.OutstandingOrderDemandEntry, global::Shared.Common.Entities.Customer>
        {
            // Customer is typed by the provider's Customer shape. IsGetterNonNullable records it
            // as non-null in metadata only; the getter returns whatever the instance holds.
            Position = 1,
            Name = "Customer",
            DeclaringType = OutstandingOrderDemandEntry,
            PropertyType = Customer,
            Getter = static (ref global::Shared.Common.Models.OutstandingOrderDemandEntry obj) => obj.Customer,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("Customer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Customer), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.OutstandingOrderDemandEntry, global::Shared.Common.Entities.Product>
        {
            // Product follows the same pattern, typed by the provider's Product shape and looked
            // up with the Product type as the required return type.
            Position = 2,
            Name = "Product",
            DeclaringType = OutstandingOrderDemandEntry,
            PropertyType = Product,
            Getter = static (ref global::Shared.Common.Models.OutstandingOrderDemandEntry obj) => obj.Product,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.OutstandingOrderDemandEntry, global::Shared.Common.Entities.UOM>
        {
            // The Uom property is typed by the provider's UOM shape. The name string must match
            // the property's exact casing, "Uom", for the reflection lookup to succeed.
            Position = 3,
            Name = "Uom",
            DeclaringType = OutstandingOrderDemandEntry,
            PropertyType = UOM,
            Getter = static (ref global::Shared.Common.Models.OutstandingOrderDemandEntry obj) => obj.Uom,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("Uom", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.OutstandingOrderDemandEntry, decimal>
        {
            // TotalQuantity is typed by the provider's Decimal shape and is the last of the five
            // positions.
            Position = 4,
            Name = "TotalQuantity",
            DeclaringType = OutstandingOrderDemandEntry,
            PropertyType = Decimal,
            Getter = static (ref global::Shared.Common.Models.OutstandingOrderDemandEntry obj) => obj.TotalQuantity,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("TotalQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
    };

    /// <summary>
    /// Builds the constructor shape. Arguments are gathered in a SmallArgumentState over a
    /// five-item ValueTuple, where Item1 to Item5 hold PromisedDeliveryDate, Customer, Product, Uom
    /// and TotalQuantity in that order.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming rule violation", Justification = "Generated name.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0049:Simplify Names", Justification = "Preserving original type name.")]
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_OutstandingOrderDemandEntry()
        => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Models.OutstandingOrderDemandEntry, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal>>>()
        {
            // ArgumentStateConstructor starts every tuple slot at its default, with a count of 5
            // and the mask 0b11111, which sets one bit for each of the five positions. That
            // matches IsRequired being true on all five parameters. ParameterizedConstructor calls
            // the parameterless constructor and then copies each tuple item into its property.
            // MethodBaseFactory therefore looks up the constructor with Type.EmptyTypes.
            DeclaringType = OutstandingOrderDemandEntry,
            ParametersFactory = __CreateConstructorParameters_OutstandingOrderDemandEntry,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal)>((default, default, default, default, default), 5, 0b11111),
            ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal)> state) => new global::Shared.Common.Models.OutstandingOrderDemandEntry
            {
                // Each assignment reads the tuple slot whose number is the parameter's Position
                // plus one. For example, Position 3 (Uom) is read from Item4.
                PromisedDeliveryDate = state.Arguments.Item1,
                Customer = state.Arguments.Item2,
                Product = state.Arguments.Item3,
                Uom = state.Arguments.Item4,
                TotalQuantity = state.Arguments.Item5,
            },
            MethodBaseFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

    /// <summary>
    /// Returns a new array on every call with one parameter shape per tuple slot. Each parameter
    /// has Kind set to MemberInitializer, because its value reaches the object through a property
    /// assignment in ParameterizedConstructor, not through a constructor argument.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Signature must follow convention.")]
    private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_OutstandingOrderDemandEntry() => new global::PolyType.Abstractions.IParameterShape[]
    {
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal>>, global::System.DateTime>
        {
            // The getter and setter work on the argument state passed by ref, so writing a value
            // updates the state the caller holds. No DefaultValue is set for this parameter,
            // unlike Customer, Product and Uom.
            Position = 0,
            Name = "PromisedDeliveryDate",
            ParameterType = DateTime,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item1,
            Setter = static (ref state, value) => state.Arguments.Item1 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("PromisedDeliveryDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal>>, global::Shared.Common.Entities.Customer>
        {
            // DefaultValue is default(Customer), and the parameter is still marked required and
            // non-nullable. Its getter and setter use Item2.
            Position = 1,
            Name = "Customer",
            ParameterType = Customer,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(global::Shared.Common.Entities.Customer),
            Getter = static (ref state) => state.Arguments.Item2,
            Setter = static (ref state, value) => state.Arguments.Item2 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("Customer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Customer), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal>>, global::Shared.Common.Entities.Product>
        {
            // The Product parameter mirrors Customer: it has a default-valued DefaultValue, is
            // required, and maps to Item3 of the tuple.
            Position = 2,
            Name = "Product",
            ParameterType = Product,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(global::Shared.Common.Entities.Product),
            Getter = static (ref state) => state.Arguments.Item3,
            Setter = static (ref state, value) => state.Arguments.Item3 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal>>, global::Shared.Common.Entities.UOM>
        {
            // Uom maps to Item4. Its reflection info is the Uom property, found by name and UOM
            // return type, since the value is assigned through that property.
            Position = 3,
            Name = "Uom",
            ParameterType = UOM,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = default(global::Shared.Common.Entities.UOM),
            Getter = static (ref state) => state.Arguments.Item4,
            Setter = static (ref state, value) => state.Arguments.Item4 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("Uom", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
        },
        new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM, decimal>>, decimal>
        {
            // TotalQuantity is the last parameter and maps to Item5. Like PromisedDeliveryDate, it
            // has no DefaultValue set.
            Position = 4,
            Name = "TotalQuantity",
            ParameterType = Decimal,
            Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Item5,
            Setter = static (ref state, value) => state.Arguments.Item5 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Models.OutstandingOrderDemandEntry).GetProperty("TotalQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
        },
    };

    /// <summary>
    /// The source-generated <see cref="ITypeShape{T}" /> implementation for <see cref="global::Shared.Common.Entities.PackagingMaterialAllocation"/>.
    /// </summary>
    public ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation> PackagingMaterialAllocation => __PackagingMaterialAllocation ?? __Init_Singleton(ref __PackagingMaterialAllocation, __Create_PackagingMaterialAllocation());

    /// <summary>
    /// Object shape for PackagingMaterialAllocation, created once through the
    /// PackagingMaterialAllocation property and cached by __Init_Singleton.
    /// </summary>
    private ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation> __Create_PackagingMaterialAllocation()
        => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>()
        {
            // Provider ties this shape to this instance. Its property and constructor factories
            // are passed as delegates, so neither runs until it is first requested.
            Provider = this,
            PropertiesFactory = __CreateProperties_PackagingMaterialAllocation,
            ConstructorFactory = __CreateConstructor_PackagingMaterialAllocation,
        };
}
