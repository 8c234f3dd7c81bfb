/*
 * Describes the StockLevel object to the PolyType library so that serializers and other shape
 * consumers can read, write and build it without runtime reflection. The provider exposes a typed
 * shape for StockLevel and for each type its members use. The two private builders read those
 * shapes when they are called. One builder lists StockLevel's ten properties in a fixed order. The
 * other builds a StockLevel from nine collected arguments, and its argument slots follow the same
 * order as the property positions. Nothing in this part is cached, so each call to a builder
 * creates new shape objects.
 */
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Get-only shape properties, one per type that StockLevel needs. The builders below read
        /// them at call time, so they must be assigned before either builder runs, or the property
        /// and constructor shapes would carry null type references.
        /// </summary>
        public global::PolyType.ITypeShape<global::System.DateTime> DateTime { get; }
        public global::PolyType.ITypeShape<decimal> Decimal { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnit> HandlingUnit { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Location> Location { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Lot> Lot { get; }
        public global::PolyType.ITypeShape<global::System.Nullable<global::System.DateTime>> Nullable_DateTime { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Product> Product { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductPackaging> ProductPackaging { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.StockLevel> StockLevel { get; }
        public global::PolyType.ITypeShape<string> String { get; }
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.UOM> UOM { get; }
        /// <summary>
        /// 511 is 2^9 - 1, binary 111111111, so it sets bits 0 through 8, one for each of the nine
        /// constructor argument positions. The mask is passed to each new argument state together
        /// with the count 9. The Name property, at position 9, falls outside the mask because it
        /// has no slot.
        /// </summary>
        private const ulong __RequiredMembersMask_StockLevel = 511;
        /// <summary>
        /// Builds a new array of property shapes each time it is called. Each entry's Position is
        /// its index in the array, and for positions 0 to 8 that index also gives its slot in the
        /// constructor's argument tuple.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockLevel()
        {
            // The explicit cast to IObjectTypeShape in each entry throws InvalidCastException if
            // the StockLevel shape is not an object shape. The getter and setter lambdas are
            // static, so they capture no state, and they take the instance by ref as the delegate
            // signature requires.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Product>
                {
                    // Product is flagged non-nullable on both get and set, so consumers may reject
                    // null here. ProductPackaging, HandlingUnit, Lot and LastEnteredAt leave these
                    // flags at their defaults, which allows null.
                    Position = 0,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Product,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.Product,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::Shared.Common.Entities.Product value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.ProductPackaging>
                {
                    // The nullability flags are left unset here, so a null ProductPackaging is
                    // allowed when reading and writing, unlike Product.
                    Position = 1,
                    Name = "ProductPackaging",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = ProductPackaging,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.ProductPackaging,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::Shared.Common.Entities.ProductPackaging value) => obj.ProductPackaging = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Location>
                {
                    // Location is flagged non-nullable in both directions, like Product and UOM.
                    // Its MemberInfoFactory matches only a property with this exact name and
                    // return type. Because it passes no index parameters, indexers are never
                    // matched.
                    Position = 2,
                    Name = "Location",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Location,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.Location,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::Shared.Common.Entities.Location value) => obj.Location = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Location", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.HandlingUnit>
                {
                    // HandlingUnit leaves its nullability flags unset, so null passes through the
                    // getter and setter. It fills slot Item4 of the argument tuple.
                    Position = 3,
                    Name = "HandlingUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = HandlingUnit,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.HandlingUnit,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::Shared.Common.Entities.HandlingUnit value) => obj.HandlingUnit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Lot>
                {
                    // Lot may also be null. Each MemberInfoFactory runs reflection only when it is
                    // invoked. If the property cannot be found, GetProperty returns null rather
                    // than throwing.
                    Position = 4,
                    Name = "Lot",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Lot,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.Lot,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::Shared.Common.Entities.Lot value) => obj.Lot = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Lot", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.UOM>
                {
                    // UOM is the last of the six reference-typed members. It is non-nullable both
                    // ways and fills Item6 of the argument tuple.
                    Position = 5,
                    Name = "UOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.UOM,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::Shared.Common.Entities.UOM value) => obj.UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::System.Decimal>
                {
                    // Quantity and Available share the single Decimal shape. As a value type,
                    // decimal can never be null, so the non-nullable flags always hold. Quantity
                    // is position 6 and fills Item7, the last direct element of the tuple.
                    Position = 6,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.Quantity,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::System.Decimal value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::System.Decimal>
                {
                    // Available, at position 7, is the first member that no longer fits in the
                    // outer tuple's seven direct elements. The constructor therefore reads it from
                    // Rest.Item1.
                    Position = 7,
                    Name = "Available",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.Available,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::System.Decimal value) => obj.Available = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Available", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::System.Nullable<global::System.DateTime>>
                {
                    // Position 8 is Nullable<DateTime> and has its own shape, separate from the
                    // DateTime shape. Both nullability flags are left unset because null is a
                    // valid value. It fills Rest.Item2, the last bit covered by the required mask.
                    Position = 8,
                    Name = "LastEnteredAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.LastEnteredAt,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevel obj, global::System.Nullable<global::System.DateTime> value) => obj.LastEnteredAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("LastEnteredAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::System.String>
                {
                    // Name has only a getter. It has no setter entry and no argument slot, so it
                    // can be read but is never written while a StockLevel is being built. Its
                    // getter is flagged as never returning null.
                    Position = 9,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevel obj) => obj.Name,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                }
            };
        }
        /// <summary>
        /// Builds the constructor shape for StockLevel. Its arguments are first collected into a
        /// SmallArgumentState. The parameterized constructor then turns that state into a new
        /// instance by calling the parameterless constructor and setting the properties in an
        /// object initializer.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockLevel()
        {
            // The argument tuple holds Product through Quantity as seven direct elements. Because
            // a ValueTuple takes at most seven elements plus a Rest, the eighth element is a
            // nested pair holding Available and LastEnteredAt. For example, argument position 8
            // maps to Rest.Item2.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.ValueObjects.StockLevel, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.ValueTuple<global::System.Decimal, global::System.Nullable<global::System.DateTime>>>>>
            {
                // ArgumentStateConstructor starts each build from a default tuple with 9 arguments
                // and the required mask. MethodBaseFactory looks up the parameterless constructor
                // that the initializer below calls. IsPublic records that this constructor is
                // public.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>)StockLevel,
                ParametersFactory = __CreateConstructorParameters_StockLevel,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.ValueTuple<global::System.Decimal, global::System.Nullable<global::System.DateTime>>>>(default, 9, __RequiredMembersMask_StockLevel),
                ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.ValueTuple<global::System.Decimal, global::System.Nullable<global::System.DateTime>>>> state) => new global::Shared.Common.ValueObjects.StockLevel
                {
                    // Each slot is copied into its property in position order. Every settable
                    // property is assigned, including any slot left at its default, so an unset
                    // slot becomes null or zero rather than keeping a value set by StockLevel's
                    // own constructor.
                    Product = state.Arguments.Item1,
                    ProductPackaging = state.Arguments.Item2,
                    Location = state.Arguments.Item3,
                    HandlingUnit = state.Arguments.Item4,
                    Lot = state.Arguments.Item5,
                    UOM = state.Arguments.Item6,
                    Quantity = state.Arguments.Item7,
                    Available = state.Arguments.Rest.Item1,
                    LastEnteredAt = state.Arguments.Rest.Item2
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true
            };
        }
    }
}
