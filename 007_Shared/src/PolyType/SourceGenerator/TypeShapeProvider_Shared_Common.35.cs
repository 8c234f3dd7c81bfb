/*
 * Describes each of the thirty-four properties of StockMovement to PolyType as an array of
 * property shapes, so that code working from shapes can read, write and look up a StockMovement's
 * members without walking them by reflection itself. Each entry pairs a name and a position with
 * the declaring type shape and a property type shape, both read from this provider's members. It
 * adds static getter and setter delegates that reach the property directly on the instance, and a
 * lazy factory that finds the matching PropertyInfo by reflection only when asked. Flags record
 * whether the accessors are public and whether the value is declared non-nullable. The first
 * twenty-nine entries are read-write, and the last five carry only a getter.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on each call, with one SourceGenPropertyShape per property. Each
        /// shape is typed by StockMovement and by the property's own type, so its getter returns
        /// that type and its setter takes it. Entries appear in Position order from 0 to 33, and
        /// nothing here caches the array, so any caching is up to the caller.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockMovement()
        {
            // This array is the whole list for StockMovement, so a property left out has no shape
            // at all. A property added to the class needs its own entry with the next Position and
            // a matching name string. Its type must also match in three places: the generic
            // argument, PropertyType and the typeof passed to the reflection lookup.
            return new global::PolyType.Abstractions.IPropertyShape[] {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid>
                {
                    // Position equals the entry's index in the array, here 0, so every later entry
                    // must be renumbered if one is inserted or removed. MovementId is a
                    // non-nullable Guid, so both nullability flags are true. The reflection
                    // factory searches public and non-public instance properties with no index
                    // parameters and a return type of exactly Guid. If the name string stops
                    // matching it returns null rather than throwing, whereas renaming the property
                    // breaks the getter and setter at compile time.
                    Position = 0,
                    Name = "MovementId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).MovementId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).MovementId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("MovementId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid>
                {
                    // DocumentId follows the same pattern as MovementId: a plain Guid with public
                    // accessors, read and written through the by-ref instance. The lambdas are
                    // static and capture nothing, so no per-call state is held by these delegates.
                    Position = 1,
                    Name = "DocumentId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).DocumentId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).DocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("DocumentId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid>
                {
                    // ProductId is the third required Guid. The getter and setter pass values
                    // straight through, so this layer checks neither the range nor the emptiness
                    // of the identifier.
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).ProductId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("ProductId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid?>
                {
                    // ProductPackagingId is a Guid?, so the shape is typed with Nullable<Guid> and
                    // takes its type shape from Nullable_Guid instead of Guid. The nullability
                    // flags are left at their default because null is a legal value. The
                    // reflection lookup likewise asks for typeof(Guid?), so it would stop matching
                    // if the property became a plain Guid.
                    Position = 3,
                    Name = "ProductPackagingId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).ProductPackagingId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).ProductPackagingId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid>
                {
                    // LocationId is a required Guid again. A Location-typed property appears
                    // separately at Position 22, and the two entries are independent, so nothing
                    // here keeps them consistent when either one is set through its shape.
                    Position = 4,
                    Name = "LocationId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).LocationId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).LocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("LocationId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid?>
                {
                    // CounterpartLocationId is optional like ProductPackagingId and shares the
                    // Nullable_Guid type shape. A null passed to the setter is stored as null and
                    // is not turned into an empty Guid.
                    Position = 5,
                    Name = "CounterpartLocationId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).CounterpartLocationId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).CounterpartLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("CounterpartLocationId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid>
                {
                    // UOMId is required and non-nullable. The name string must match the
                    // property's exact casing, because GetProperty is called without
                    // BindingFlags.IgnoreCase.
                    Position = 6,
                    Name = "UOMId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).UOMId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("UOMId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid?>
                {
                    // HandlingUnitId is the first of four optional identifiers in a row, Positions
                    // 7 to 10. All four are typed Guid?, keep the default nullability flags and
                    // use the same Nullable_Guid property type shape.
                    Position = 7,
                    Name = "HandlingUnitId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).HandlingUnitId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).HandlingUnitId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid?>
                {
                    // LotId and OutputLotId at the next Position are separate nullable
                    // identifiers. Their getters read distinct properties, so a value set on one
                    // is not visible through the other.
                    Position = 8,
                    Name = "LotId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).LotId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).LotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("LotId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid?>
                {
                    // OutputLotId differs from LotId only in name and Position. When an entry like
                    // this is copied to add a field, the property is named in four places that
                    // must all change: Name, Getter, Setter and the string passed to GetProperty.
                    Position = 9,
                    Name = "OutputLotId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).OutputLotId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).OutputLotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("OutputLotId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.Guid?>
                {
                    // ProductionBatchId closes the run of optional identifiers. After it come the
                    // scalar values at Positions 11 to 18, each a non-nullable value type or, for
                    // Type, a string declared non-nullable.
                    Position = 10,
                    Name = "ProductionBatchId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).ProductionBatchId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).ProductionBatchId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("ProductionBatchId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::System.DateTime>
                {
                    // Date is a System.DateTime, a value type, so it cannot be null and both
                    // nullability flags are true. The delegates pass the value through unchanged,
                    // Kind included, so any conversion between local and universal time has to
                    // happen outside them.
                    Position = 11,
                    Name = "Date",
                    DeclaringType = StockMovement,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Date,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Date = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Date", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, decimal>
                {
                    // Quantity is a decimal and uses the Decimal type shape. The C# keyword
                    // decimal in the generic argument and in typeof is the same type as
                    // System.Decimal, so the reflection lookup matches a property declared either
                    // way.
                    Position = 12,
                    Name = "Quantity",
                    DeclaringType = StockMovement,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Quantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Quantity", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, decimal>
                {
                    // UOMFactor shares the Decimal type shape with Quantity, Available and Total.
                    // No arithmetic happens here: the getter returns the stored factor, and the
                    // setter stores whatever it is given, zero and negative values included.
                    Position = 13,
                    Name = "UOMFactor",
                    DeclaringType = StockMovement,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).UOMFactor,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).UOMFactor = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("UOMFactor", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, string>
                {
                    // Type is a string, a reference type, yet both nullability flags are true,
                    // which marks it as declared non-nullable. The flags only describe the
                    // declaration, and the setter assigns its argument directly, so a null passed
                    // to it is still stored.
                    Position = 14,
                    Name = "Type",
                    DeclaringType = StockMovement,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Type,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Type = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Type", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Data.Entities.Enums.StockStatus>
                {
                    // Status is a StockStatus enum from the Data.Entities.Enums namespace and has
                    // its own type shape. Enums are value types, so both nullability flags are
                    // true. The setter stores any value of the underlying type, even one outside
                    // the declared members, because C# does not check enum ranges on assignment.
                    Position = 15,
                    Name = "Status",
                    DeclaringType = StockMovement,
                    PropertyType = StockStatus,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Status,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Status = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Status", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Data.Entities.Enums.StockStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Data.Entities.Enums.StockMovementDirection>
                {
                    // Direction is a second enum, StockMovementDirection, set up the same way as
                    // Status. The two enums have separate type shapes, so changing one enum's
                    // definition does not affect the other's entry.
                    Position = 16,
                    Name = "Direction",
                    DeclaringType = StockMovement,
                    PropertyType = StockMovementDirection,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Direction,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Direction = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Direction", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Data.Entities.Enums.StockMovementDirection), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, decimal>
                {
                    // Available is a required decimal like Quantity. The shape does not derive it
                    // from Quantity or Total: each of the three decimals is read and written on
                    // its own.
                    Position = 17,
                    Name = "Available",
                    DeclaringType = StockMovement,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Available,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Available = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Available", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, decimal>
                {
                    // Total is the last scalar. From Position 19 on, every entry refers to another
                    // entity type, and none of them sets the nullability flags, so each is
                    // described as allowing null.
                    Position = 18,
                    Name = "Total",
                    DeclaringType = StockMovement,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Total,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Total = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Total", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Document>
                {
                    // Document holds a Document entity rather than an identifier. The getter
                    // returns whatever the property returns, and the setter assigns the given
                    // value directly, with no copying or validation in between.
                    Position = 19,
                    Name = "Document",
                    DeclaringType = StockMovement,
                    PropertyType = Document,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Document,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Document = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Document", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Document), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Product>
                {
                    // Product uses the Product type shape, so code that walks a StockMovement
                    // through shapes continues from here into Product's own shape. How deep that
                    // walk goes is decided by the walking code, not by this entry.
                    Position = 20,
                    Name = "Product",
                    DeclaringType = StockMovement,
                    PropertyType = Product,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Product,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Product", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.ProductPackaging>
                {
                    // Like ProductPackagingId at Position 3, ProductPackaging carries no
                    // non-nullable flags, so both are described as allowing null.
                    Position = 21,
                    Name = "ProductPackaging",
                    DeclaringType = StockMovement,
                    PropertyType = ProductPackaging,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).ProductPackaging,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).ProductPackaging = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Location>
                {
                    // Location is one of four entries typed with the Location shape, along with
                    // CounterpartLocation, FromLocation and ToLocation. The type shape is shared,
                    // but each entry reads its own property.
                    Position = 22,
                    Name = "Location",
                    DeclaringType = StockMovement,
                    PropertyType = Location,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Location,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Location = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Location", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Location>
                {
                    // CounterpartLocation is read-write like Location. FromLocation and
                    // ToLocation, further down, have no setter.
                    Position = 23,
                    Name = "CounterpartLocation",
                    DeclaringType = StockMovement,
                    PropertyType = Location,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).CounterpartLocation,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).CounterpartLocation = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("CounterpartLocation", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.UOM>
                {
                    // UOM is typed with the UOM shape, which ProductUOM at Position 29 also uses.
                    // UOM has a setter here, while ProductUOM can only be read.
                    Position = 24,
                    Name = "UOM",
                    DeclaringType = StockMovement,
                    PropertyType = UOM,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).UOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("UOM", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.HandlingUnit>
                {
                    // HandlingUnit is an entity reference that may be null. Its MemberInfoFactory
                    // is a lambda, so the reflection search runs only when something asks for the
                    // PropertyInfo, and it runs again on every call unless the caller keeps the
                    // result.
                    Position = 25,
                    Name = "HandlingUnit",
                    DeclaringType = StockMovement,
                    PropertyType = HandlingUnit,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).HandlingUnit,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).HandlingUnit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Lot>
                {
                    // Lot and OutputLot both use the Lot type shape. Their names keep them apart,
                    // since the reflection lookup filters by name as well as by type.
                    Position = 26,
                    Name = "Lot",
                    DeclaringType = StockMovement,
                    PropertyType = Lot,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Lot,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).Lot = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Lot", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Lot>
                {
                    // OutputLot mirrors Lot with its own getter and setter, so assigning one
                    // entity reference leaves the other untouched.
                    Position = 27,
                    Name = "OutputLot",
                    DeclaringType = StockMovement,
                    PropertyType = Lot,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).OutputLot,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).OutputLot = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("OutputLot", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.ProductionBatch>
                {
                    // ProductionBatch is the last entry with a Setter and IsSetterPublic. The five
                    // entries after it, Positions 29 to 33, expose only a getter.
                    Position = 28,
                    Name = "ProductionBatch",
                    DeclaringType = StockMovement,
                    PropertyType = ProductionBatch,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).ProductionBatch,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Models.StockMovement)obj).ProductionBatch = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("ProductionBatch", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductionBatch), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.UOM>
                {
                    // ProductUOM has a Getter but no Setter, and only IsGetterPublic is set, so
                    // the shape describes it as read-only and offers no way to assign it. The
                    // reflection lookup still finds it, because GetProperty matches properties
                    // that have no set accessor.
                    Position = 29,
                    Name = "ProductUOM",
                    DeclaringType = StockMovement,
                    PropertyType = UOM,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).ProductUOM,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("ProductUOM", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Location>
                {
                    // FromLocation is read-only like ProductUOM and shares the Location type shape
                    // with Location and CounterpartLocation, which are both writable. Code that
                    // fills a StockMovement through these shapes can set those two but not this
                    // one.
                    Position = 30,
                    Name = "FromLocation",
                    DeclaringType = StockMovement,
                    PropertyType = Location,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).FromLocation,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("FromLocation", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Location>
                {
                    // ToLocation is read-only like FromLocation. Its getter is the only accessor
                    // supplied, so this shape gives no way to write it.
                    Position = 31,
                    Name = "ToLocation",
                    DeclaringType = StockMovement,
                    PropertyType = Location,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).ToLocation,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("ToLocation", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Customer>
                {
                    // Customer is read-only and typed with the Customer shape. No identifier entry
                    // for it appears in this list, so through these shapes the value can only be
                    // reached with this getter.
                    Position = 32,
                    Name = "Customer",
                    DeclaringType = StockMovement,
                    PropertyType = Customer,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Customer,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Customer", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Customer), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockMovement, global::Shared.Common.Entities.Supplier>
                {
                    // Supplier is the last entry, at Position 33, and is read-only like Customer.
                    // A property added after it takes Position 34 and goes at the end of the array
                    // initializer.
                    Position = 33,
                    Name = "Supplier",
                    DeclaringType = StockMovement,
                    PropertyType = Supplier,
                    Getter = static (ref obj) => ((global::Shared.Common.Models.StockMovement)obj).Supplier,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockMovement).GetProperty("Supplier", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Supplier), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true
                },
            };
        }
    }
}
