/*
 * Describes the properties of OfflineShipment to PolyType as an array of property shapes, one
 * entry per property, in Position order 0 through 23. Each entry has a name, a type shape read
 * from a member of this provider, and static getter and setter delegates that act on an instance
 * passed by ref. It also has a MemberInfoFactory that finds the matching PropertyInfo through
 * reflection, but only when the factory is invoked. Flags on each entry say whether an accessor is
 * public and whether its value is declared non-nullable. The nullable context enabled here makes
 * an unannotated string a non-nullable reference, which is why string entries carry the
 * non-nullable flags.
 */
#nullable enable

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on every call and keeps no reference to it. Entries appear in a fixed
        /// order and each array index equals that entry's Position, so a consumer walking the array
        /// sees Number first and IsDeleted last. Every entry reads this.OfflineShipment and casts
        /// it to IObjectTypeShape&lt;OfflineShipment&gt;. If that member held any other kind of
        /// shape, the explicit cast would throw InvalidCastException while the array is being
        /// built, before any entry could be used.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_OfflineShipment()
        {
            // The array holds 24 entries. Nine of them mark both getter and setter non-nullable,
            // entry 17 marks only its getter, and the remaining fourteen leave both flags unset.
            // Only entry 17 has no Setter, so 23 of the 24 properties can be written through their
            // shape.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Int32>()
                {
                    // Number is an int, a value type that can never be null, so both nullability
                    // flags are set. For example, Getter(ref s) returns s.Number, and Setter(ref
                    // s, 42) stores 42 in the same instance. The factory passes typeof(int) and
                    // Type.EmptyTypes, so only an instance property named Number of type int with
                    // no index parameters matches. Because NonPublic is included in the flags,
                    // accessor visibility does not stop the match, and GetProperty returns null if
                    // nothing fits.
                    Position = 0,
                    Name = "Number",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Int32,
                    Getter = static (ref obj) => obj.Number,
                    Setter = static (ref obj, value) => obj.Number = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("Number", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.String>()
                {
                    // Barcode is a string declared without a nullable annotation under the enabled
                    // context, so both flags are set. A null value here runs against the declared
                    // contract. The this.String shape is shared with CustomerDocumentReference at
                    // 7 and LicensePlate at 10.
                    Position = 1,
                    Name = "Barcode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.Barcode,
                    Setter = static (ref obj, value) => obj.Barcode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("Barcode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::Shared.Common.Enums.OfflineShipmentStatusCode>()
                {
                    // This property holds the enum value directly, and its type shape is
                    // this.OfflineShipmentStatusCode. It is a separate property from
                    // OfflineShipmentStatus at Position 17, which is an entity type with no
                    // setter. Because an enum is a value type it is never null, so both flags are
                    // set.
                    Position = 2,
                    Name = "OfflineShipmentStatusCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.OfflineShipmentStatusCode,
                    Getter = static (ref obj) => obj.OfflineShipmentStatusCode,
                    Setter = static (ref obj, value) => obj.OfflineShipmentStatusCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("OfflineShipmentStatusCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.OfflineShipmentStatusCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.DateTime>()
                {
                    // Date is a plain DateTime, so it is never null and both flags are set. It
                    // uses the same this.DateTime shape as CreatedAt and UpdatedAt. ShipmentDate
                    // at Position 11 uses the nullable DateTime shape instead.
                    Position = 3,
                    Name = "Date",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => obj.Date,
                    Setter = static (ref obj, value) => obj.Date = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("Date", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>()
                {
                    // OriginLocationId is a Nullable<Guid>, so the non-nullable flags stay unset.
                    // Setter(ref s, null) leaves the property with HasValue false. It sits beside
                    // OriginLocation at Position 14, but the two have independent setters, and
                    // nothing in this array keeps the id and the object in agreement.
                    Position = 4,
                    Name = "OriginLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.OriginLocationId,
                    Setter = static (ref obj, value) => obj.OriginLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("OriginLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>()
                {
                    // CustomerId uses the Nullable_Guid shape, which eight entries share:
                    // Positions 4, 5, 6, 8, 9, 18, 19 and 20. The Customer object at Position 12
                    // is set separately from this id.
                    Position = 5,
                    Name = "CustomerId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.CustomerId,
                    Setter = static (ref obj, value) => obj.CustomerId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("CustomerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>()
                {
                    // This is the id counterpart of DeliveryCustomerAddress at Position 13, whose
                    // value type is CustomerAddress. Like the other Nullable<Guid> ids, it may be
                    // null and has no non-nullable flags.
                    Position = 6,
                    Name = "DeliveryCustomerAddressId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.DeliveryCustomerAddressId,
                    Setter = static (ref obj, value) => obj.DeliveryCustomerAddressId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("DeliveryCustomerAddressId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.String>()
                {
                    // CustomerDocumentReference is a string, not a Guid, even though it sits among
                    // the nullable ids. Like Barcode, it carries both non-nullable flags.
                    Position = 7,
                    Name = "CustomerDocumentReference",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.CustomerDocumentReference,
                    Setter = static (ref obj, value) => obj.CustomerDocumentReference = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("CustomerDocumentReference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>()
                {
                    // DestinationLocationId is described only as an id. No entry for a
                    // DestinationLocation object appears in this array, unlike the origin, which
                    // has both an id at Position 4 and an object at Position 14.
                    Position = 8,
                    Name = "DestinationLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.DestinationLocationId,
                    Setter = static (ref obj, value) => obj.DestinationLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("DestinationLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>()
                {
                    // CarrierId pairs by name with Carrier at Position 15. As with the other ids,
                    // a null value is allowed, and nothing here ties this id to the object's own
                    // identity.
                    Position = 9,
                    Name = "CarrierId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.CarrierId,
                    Setter = static (ref obj, value) => obj.CarrierId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("CarrierId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.String>()
                {
                    // LicensePlate is a non-nullable string, so both flags are set. It shares the
                    // this.String shape with Barcode and CustomerDocumentReference.
                    Position = 10,
                    Name = "LicensePlate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.LicensePlate,
                    Setter = static (ref obj, value) => obj.LicensePlate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("LicensePlate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.DateTime>>()
                {
                    // ShipmentDate is a Nullable<DateTime>, so it may be null, unlike Date at
                    // Position 3. The factory passes typeof(Nullable<DateTime>) as the return
                    // type, so a plain DateTime property named ShipmentDate would not match, and
                    // the lookup would return null.
                    Position = 11,
                    Name = "ShipmentDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => obj.ShipmentDate,
                    Setter = static (ref obj, value) => obj.ShipmentDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("ShipmentDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::Shared.Common.Entities.Customer>()
                {
                    // Customer is typed by the this.Customer shape, so code walking this shape
                    // moves from here into that type's own description. Both nullability flags are
                    // unset, so a consumer must allow a null customer on read and on write.
                    Position = 12,
                    Name = "Customer",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Customer,
                    Getter = static (ref obj) => obj.Customer,
                    Setter = static (ref obj, value) => obj.Customer = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("Customer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Customer), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::Shared.Common.Entities.CustomerAddress>()
                {
                    // The value type is CustomerAddress, described by this.CustomerAddress. The
                    // flags are unset, so null is accepted, and the value is set independently of
                    // DeliveryCustomerAddressId at Position 6.
                    Position = 13,
                    Name = "DeliveryCustomerAddress",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.CustomerAddress,
                    Getter = static (ref obj) => obj.DeliveryCustomerAddress,
                    Setter = static (ref obj, value) => obj.DeliveryCustomerAddress = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("DeliveryCustomerAddress", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.CustomerAddress), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::Shared.Common.Entities.Location>()
                {
                    // OriginLocation is a Location object described by this.Location. It may be
                    // null, and assigning it through Setter does not change OriginLocationId at
                    // Position 4.
                    Position = 14,
                    Name = "OriginLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Location,
                    Getter = static (ref obj) => obj.OriginLocation,
                    Setter = static (ref obj, value) => obj.OriginLocation = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("OriginLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::Shared.Common.Entities.Carrier>()
                {
                    // Carrier is an object described by this.Carrier. Its flags are unset, so null
                    // is allowed, and it is written independently of CarrierId at Position 9.
                    Position = 15,
                    Name = "Carrier",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Carrier,
                    Getter = static (ref obj) => obj.Carrier,
                    Setter = static (ref obj, value) => obj.Carrier = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("Carrier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Carrier), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Collections.Generic.List<global::Shared.Common.Entities.OfflineShipmentLine>>()
                {
                    // The value is a List<OfflineShipmentLine> described by
                    // this.List_OfflineShipmentLine. Because List is a reference type, Getter
                    // returns the shipment's own list object, and changes made to that list show
                    // up on the shipment. Setter replaces the whole list reference. The flags are
                    // unset, so the list itself may be null.
                    Position = 16,
                    Name = "OfflineShipmentLines",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.List_OfflineShipmentLine,
                    Getter = static (ref obj) => obj.OfflineShipmentLines,
                    Setter = static (ref obj, value) => obj.OfflineShipmentLines = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("OfflineShipmentLines", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.OfflineShipmentLine>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::Shared.Common.Entities.OfflineShipmentStatus>()
                {
                    // This entry has no Setter and no IsSetterPublic, so the shape is read-only: a
                    // consumer can read OfflineShipmentStatus but cannot assign it through the
                    // shape. Only IsGetterNonNullable is set, so reads are declared to produce a
                    // value. It is the only entry with an AttributeFactory, so its attributes come
                    // from __AttributeFactory_OfflineShipment_OfflineShipmentStatus.
                    Position = 17,
                    Name = "OfflineShipmentStatus",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.OfflineShipmentStatus,
                    Getter = static (ref obj) => obj.OfflineShipmentStatus,
                    AttributeFactory = __AttributeFactory_OfflineShipment_OfflineShipmentStatus,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.OfflineShipment).GetProperty("OfflineShipmentStatus", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.OfflineShipmentStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>()
                {
                    // From this entry through Position 23, six entries reflect over BaseDbEntity
                    // rather than OfflineShipment, while their Getter and Setter still act on the
                    // OfflineShipment instance. The PropertyInfo these factories return therefore
                    // reports BaseDbEntity as its reflected type. Id is a Nullable<Guid>, so a
                    // null Id is a valid value through this shape.
                    Position = 18,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>()
                {
                    // CreatedByUserId is looked up on BaseDbEntity, the same way as Id. It uses
                    // the shared Nullable_Guid shape and has no non-nullable flags, so null is
                    // allowed.
                    Position = 19,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>()
                {
                    // UpdatedByUserId works the same as CreatedByUserId: it is a nullable Guid,
                    // looked up on BaseDbEntity, and writable through Setter.
                    Position = 20,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.DateTime>()
                {
                    // CreatedAt is a plain DateTime, so it carries both non-nullable flags. An
                    // unset value is default(DateTime), not null. The lookup is on BaseDbEntity
                    // with typeof(DateTime) as the return type.
                    Position = 21,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.DateTime>()
                {
                    // UpdatedAt mirrors CreatedAt: it is a non-nullable DateTime on the shared
                    // this.DateTime shape, it is looked up on BaseDbEntity, and Setter writes it
                    // directly without any check on its order against CreatedAt.
                    Position = 22,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.OfflineShipment, global::System.Boolean>()
                {
                    // IsDeleted is the last entry, at Position 23, which makes the array length
                    // 24. As a bool it is never null, so both flags are set. Its factory reflects
                    // over BaseDbEntity with typeof(Boolean) as the return type.
                    Position = 23,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.OfflineShipment>)this.OfflineShipment,
                    PropertyType = this.Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
