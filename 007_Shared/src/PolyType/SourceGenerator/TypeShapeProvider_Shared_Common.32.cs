/*
 * Describes the 28 readable and writable properties of the ProductionRunSupply entity as property
 * shapes, so code that walks shapes can read and write them through direct delegates instead of
 * reflection. The one method builds a new array on every call. Each element records several things
 * about one property: its name, its zero-based position, the object shape of the entity, the shape
 * of the property's own type, typed getter and setter delegates, a deferred reflection lookup, and
 * flags for visibility and nullability. Entries 0 to 21 reach members declared on
 * ProductionRunSupply, and entries 22 to 27 reach members of BaseDbEntity through a cast.
 * Property-type shapes such as Nullable_Guid and Int32 are taken from members of this provider,
 * not built here, so several entries share one instance.
 */
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Defines a source-generated <see cref="ITypeShapeProvider"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array with one shape per property, in the same order as their Position
        /// values 0 to 27, so each element's index equals its Position. Nothing here caches the
        /// result, so each call allocates a fresh array and fresh shape objects. An entry inserted
        /// in the middle must be followed by renumbering the later Positions, or index and Position
        /// stop matching. Each entry casts the ProductionRunSupply member to the object shape
        /// interface. If that member holds some other kind of shape, building this array throws an
        /// InvalidCastException instead of returning a partial list.
        /// </summary>
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionRunSupply()
        {
            // The element type is the non-generic interface. This lets shapes whose value types
            // differ (Guid?, int, bool, decimal, string, entity references and a list) sit in one
            // array. Each element keeps its concrete generic type, which its getter and setter
            // rely on.
            return new PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // ProductionRunId is a Nullable<Guid>, so it uses the shared Nullable_Guid
                    // shape and leaves the two non-nullable flags at their defaults. The
                    // null-forgiving marks on its getter and setter only silence compiler
                    // warnings: a Guid? with no value passes through unchanged. MemberInfoFactory
                    // is a lambda, so GetProperty runs only when a caller invokes it. That call
                    // searches public and non-public instance properties by name and exact return
                    // type, with no index parameters. If no property matches, GetProperty returns
                    // null rather than throwing.
                    Position = 0,
                    Name = @"ProductionRunId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).ProductionRunId!,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).ProductionRunId = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("ProductionRunId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, int>
                {
                    // MobaId is a plain int, so it uses the shared Int32 shape and sets both
                    // IsGetterNonNullable and IsSetterNonNullable, since an int can never be null.
                    // The reflection lookup passes typeof(int). If the property type changed to
                    // int?, GetProperty would find no match and return null unless this entry were
                    // updated to match.
                    Position = 1,
                    Name = @"MobaId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Int32,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).MobaId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).MobaId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("MobaId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.DateTime>>
                {
                    // LayDate is a DateTime?, a different type from CreatedAt and UpdatedAt at
                    // positions 25 and 26. So it points at the separate Nullable_DateTime shape
                    // rather than the DateTime one. Both getter and setter pass a missing date
                    // through as a Nullable without a value, and the nullability flags stay unset
                    // to allow that.
                    Position = 2,
                    Name = @"LayDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_DateTime,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).LayDate,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).LayDate = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("LayDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>>
                {
                    // InfeedTypeCode is a nullable enum, described by the Nullable_InfeedTypeCode
                    // shape, not by a plain integer shape. The reflection lookup asks for exactly
                    // Nullable<InfeedTypeCode>. A property declared as the bare enum or as an
                    // integer would therefore not be found by this factory.
                    Position = 3,
                    Name = @"InfeedTypeCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_InfeedTypeCode,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).InfeedTypeCode,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).InfeedTypeCode = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("InfeedTypeCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // EggProductionSystemId holds the identifier, while position 15 holds the
                    // EggProductionSystem object itself. The two entries are independent: setting
                    // the id through this setter never touches the object property, and setting
                    // the object never touches the id. Any rule keeping them consistent has to
                    // live outside these delegates.
                    Position = 4,
                    Name = @"EggProductionSystemId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProductionSystemId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProductionSystemId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // PavillionId is the identifier counterpart of the Pavillion entry at position
                    // 16, whose type is Location. Like the other Guid? identifiers here, it shares
                    // the Nullable_Guid shape. Its name is spelled exactly as the entity declares
                    // it, because both the Name value and the reflection lookup depend on that
                    // spelling.
                    Position = 5,
                    Name = @"PavillionId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).PavillionId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).PavillionId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("PavillionId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // SupplierId pairs with the Supplier object at position 17. Getter and setter
                    // copy the Guid? by value, so a value read from one entity and written to
                    // another carries no link between the two objects.
                    Position = 6,
                    Name = @"SupplierId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).SupplierId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).SupplierId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("SupplierId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // LotId pairs with the Lot object at position 18. It follows the same pattern
                    // as the other identifiers: a shared Nullable_Guid shape, public accessors,
                    // and no non-nullable flags, because the value may be empty.
                    Position = 7,
                    Name = @"LotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).LotId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).LotId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, bool>
                {
                    // IsNext is a non-nullable bool that shares the Boolean shape with IsDeleted
                    // at position 27. Both flags are set because a bool always has a value. An
                    // entity that never assigns it reads as false, the default for bool.
                    Position = 8,
                    Name = @"IsNext",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Boolean,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).IsNext,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).IsNext = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("IsNext", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, int>
                {
                    // SortOrder reuses the Int32 shape also used by MobaId. The getter returns the
                    // stored number unchanged: for example, an entity with SortOrder 3 yields 3,
                    // and writing 5 through the setter stores 5. Nothing in these delegates checks
                    // the range or renumbers other entities.
                    Position = 9,
                    Name = @"SortOrder",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Int32,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).SortOrder,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).SortOrder = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("SortOrder", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // EggProducerSiteId pairs with the EggProducerSite object at position 19. Like
                    // the other identifiers, it is written and read independently of its object
                    // counterpart.
                    Position = 10,
                    Name = @"EggProducerSiteId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProducerSiteId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProducerSiteId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("EggProducerSiteId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, string>
                {
                    // EggProducerCode is a string, but unlike the entity references it has both
                    // non-nullable flags set. This records that the property is declared as a
                    // non-nullable reference under nullable annotations. The setter itself
                    // contains no null check, so the flags are information for whoever reads this
                    // shape and are not enforced here.
                    Position = 11,
                    Name = @"EggProducerCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = String,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProducerCode,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProducerCode = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, decimal>
                {
                    // Quantity is a decimal with the shared Decimal shape and both non-nullable
                    // flags set. The value moves through getter and setter as a decimal, so a
                    // figure such as 12.50 keeps its exact decimal digits and is never converted
                    // to a floating-point type along the way.
                    Position = 12,
                    Name = @"Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Decimal,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).Quantity,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).Quantity = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, string>
                {
                    // TracksStr is the second non-nullable string, sharing the String shape with
                    // EggProducerCode. The getter returns the string as stored. Any meaning inside
                    // its text is not examined or split up by this entry.
                    Position = 13,
                    Name = @"TracksStr",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = String,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).TracksStr,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).TracksStr = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("TracksStr", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // ProductionRunSupplyStatusId pairs with the ProductionRunSupplyStatus object
                    // at position 20. It uses the shared Nullable_Guid shape and leaves the
                    // non-nullable flags unset.
                    Position = 14,
                    Name = @"ProductionRunSupplyStatusId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).ProductionRunSupplyStatusId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).ProductionRunSupplyStatusId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("ProductionRunSupplyStatusId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::Shared.Common.Entities.EggProductionSystem>
                {
                    // EggProductionSystem is an entity-typed reference, so its PropertyType points
                    // at the EggProductionSystem shape held by this provider rather than at a
                    // primitive shape. Both non-nullable flags are left unset, so a null reference
                    // is an allowed value. The null-forgiving marks on getter and setter change
                    // only compiler analysis, not what is read or written.
                    Position = 15,
                    Name = @"EggProductionSystem",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = EggProductionSystem,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProductionSystem!,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProductionSystem = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggProductionSystem), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::Shared.Common.Entities.Location>
                {
                    // The property name Pavillion differs from its type Location. Name and the
                    // reflection lookup therefore use the property name, while PropertyType and
                    // the return type given to GetProperty use Location. Renaming either the
                    // property or its type means updating the matching part of this entry.
                    Position = 16,
                    Name = @"Pavillion",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Location,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).Pavillion!,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).Pavillion = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("Pavillion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::Shared.Common.Entities.Supplier>
                {
                    // Supplier holds the entity object matching SupplierId at position 6. It is
                    // typed by the shared Supplier shape and may be null, since neither
                    // non-nullable flag is set.
                    Position = 17,
                    Name = @"Supplier",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Supplier,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).Supplier!,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).Supplier = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("Supplier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Supplier), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::Shared.Common.Entities.Lot>
                {
                    // Lot holds the entity object matching LotId at position 7. The getter returns
                    // the stored reference, or null, and the setter replaces that reference with
                    // the given value.
                    Position = 18,
                    Name = @"Lot",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Lot,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).Lot!,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).Lot = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("Lot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::Shared.Common.Entities.EggProducerSite>
                {
                    // EggProducerSite has no null-forgiving marks on its getter and setter, unlike
                    // the other entity references. At run time this makes no difference: both
                    // still pass null through, and the nullability flags are left unset in the
                    // same way.
                    Position = 19,
                    Name = @"EggProducerSite",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = EggProducerSite,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProducerSite,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).EggProducerSite = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("EggProducerSite", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggProducerSite), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::Shared.Common.Entities.ProductionRunSupplyStatus>
                {
                    // ProductionRunSupplyStatus holds the status object matching the identifier at
                    // position 14. It is described by its own entity shape, so its nested members
                    // come from that shape, not from this array.
                    Position = 20,
                    Name = @"ProductionRunSupplyStatus",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = ProductionRunSupplyStatus,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).ProductionRunSupplyStatus!,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).ProductionRunSupplyStatus = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("ProductionRunSupplyStatus", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductionRunSupplyStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch>>
                {
                    // ProductionRunSupplyBatches is a List, so its PropertyType is the
                    // List_ProductionRunSupplyBatch shape, which in turn refers to the batch
                    // element shape. The setter assigns the list reference it is given in a single
                    // step. Writing null stores null, because the non-nullable flags are unset and
                    // the null-forgiving mark adds no check.
                    Position = 21,
                    Name = @"ProductionRunSupplyBatches",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = List_ProductionRunSupplyBatch,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).ProductionRunSupplyBatches!,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.ProductionRunSupply)obj).ProductionRunSupplyBatches = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetProperty("ProductionRunSupplyBatches", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // Id and the five entries after it are declared on BaseDbEntity. Their getters
                    // and setters therefore cast the object to BaseDbEntity, and the reflection
                    // lookup searches typeof(BaseDbEntity) instead of the entity type.
                    // DeclaringType still names the ProductionRunSupply shape, so consumers see
                    // these as ordinary members of this entity, placed after its own members. Id
                    // is a Guid?, so an entity without an assigned Id reads as a Nullable with no
                    // value.
                    Position = 22,
                    Name = @"Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByUserId reaches BaseDbEntity through the same cast as Id and shares
                    // the Nullable_Guid shape. The nullability flags are unset, so an entity with
                    // no recorded creator reads as an empty Guid?.
                    Position = 23,
                    Name = @"CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.Nullable<global::System.Guid>>
                {
                    // UpdatedByUserId mirrors CreatedByUserId. The setter stores the value it is
                    // given, and these delegates never fill it in automatically.
                    Position = 24,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Nullable_Guid,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.DateTime>
                {
                    // CreatedAt is a non-nullable DateTime from BaseDbEntity, using the DateTime
                    // shape, not the Nullable_DateTime shape that LayDate uses. Both non-nullable
                    // flags are set. An entity that never assigns it reads as the default DateTime
                    // value.
                    Position = 25,
                    Name = @"CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = DateTime,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, global::System.DateTime>
                {
                    // UpdatedAt follows the same pattern as CreatedAt: inherited from
                    // BaseDbEntity, non-nullable, read and written through the base-class cast.
                    // Nothing in the setter compares it with CreatedAt.
                    Position = 26,
                    Name = @"UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = DateTime,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupply, bool>
                {
                    // IsDeleted is the last entry, at Position 27, which makes 28 entries in
                    // total. It shares the Boolean shape with IsNext and is reached through the
                    // BaseDbEntity cast. Writing true through the setter only changes the flag on
                    // the object; it does not remove the entity from anywhere.
                    Position = 27,
                    Name = @"IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                    PropertyType = Boolean,
                    Getter = (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                    Setter = (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
