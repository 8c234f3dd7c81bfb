#pragma warning disable CS1591

#nullable enable annotations
#nullable disable warnings

// Suppress warnings about [Obsolete] member usage in generated code.
#pragma warning disable CS0612, CS0618

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array of nine parameter shapes on every call, ordered Product,
        /// ProductPackaging, Location, HandlingUnit, Lot, UOM, Quantity, Available, LastEnteredAt.
        /// Every element is generic over the same SmallArgumentState tuple type. That tuple's
        /// element types, in order, must match the member types listed here. If a member is added,
        /// removed or reordered, the tuple type, each Position and each shape's value type must all
        /// change together, or positions will point at the wrong slot.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_StockLevel()
        {
            // The collection expression allocates the array with all nine shapes at once. Each
            // shape's second type argument is the member's own type, so its Getter and Setter are
            // typed to that member, for example decimal for Quantity and Available.
            return [new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.Product>
            {
                // Position 0 is the first tuple slot, which holds a Product. Kind is
                // MemberInitializer, so the value is set as a property initializer rather than
                // passed as a constructor argument. IsRequired is true, as it is for all nine
                // members. DefaultValue is only default(Product), because the member has no
                // declared default. The Getter casts DeclaringInstance to StockLevel and reads
                // Product. The null-forgiving operator only hides the compiler warning: if no
                // instance is set, the cast gives null and the property read throws
                // NullReferenceException.
                Position = 0,
                Name = "Product",
                ParameterType = Product,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.Product),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).Product,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, global::Shared.Common.Entities.Product value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.ProductPackaging>
            {
                // Position 1, ProductPackaging, sets IsRequired and IsPublic but not
                // IsNonNullable, unlike Product, Location and UOM. That lets a null value pass for
                // this member. As with every shape here, the Setter ignores its arguments and
                // throws NotSupportedException. The ReflectionInfoFactory is a lambda, so the
                // reflection lookup runs only when it is invoked, not when the array is built.
                Position = 1,
                Name = "ProductPackaging",
                ParameterType = ProductPackaging,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.ProductPackaging),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).ProductPackaging,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, global::Shared.Common.Entities.ProductPackaging value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.Location>
            {
                // Position 2, Location, sets IsNonNullable. The ReflectionInfoFactory asks
                // GetProperty for a public or non-public instance property named Location whose
                // return type is Location. Passing Type.EmptyTypes restricts the match to a
                // property with no index parameters. GetProperty returns null when no property
                // matches the name, return type and flags.
                Position = 2,
                Name = "Location",
                ParameterType = Location,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.Location),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).Location,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, global::Shared.Common.Entities.Location value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Location", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.HandlingUnit>
            {
                // Position 3, HandlingUnit, is required but does not set IsNonNullable, the same
                // as ProductPackaging and Lot. The Name string and the property read in the Getter
                // must stay identical to the StockLevel member. The reflection lookup uses the
                // name as a string, so a rename that updates only the Getter would make the lookup
                // return null.
                Position = 3,
                Name = "HandlingUnit",
                ParameterType = HandlingUnit,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.HandlingUnit),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).HandlingUnit,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, global::Shared.Common.Entities.HandlingUnit value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.Lot>
            {
                // Position 4, Lot, is the last entity-typed member that omits IsNonNullable. The
                // four members without that flag here are ProductPackaging, HandlingUnit, Lot and
                // LastEnteredAt.
                Position = 4,
                Name = "Lot",
                ParameterType = Lot,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.Lot),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).Lot,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, global::Shared.Common.Entities.Lot value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Lot", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.UOM>
            {
                // Position 5, UOM, is the last entity-typed slot, and its shape value type is UOM.
                // Its ParameterType refers to the UOM member, which supplies the type shape for
                // that member's type, matching the pattern of the other eight parameters.
                Position = 5,
                Name = "UOM",
                ParameterType = UOM,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.UOM),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).UOM,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, global::Shared.Common.Entities.UOM value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, decimal>
            {
                // Position 6, Quantity, is the first of two decimal slots. Its ParameterType is
                // the Decimal member. No DefaultValue is assigned here or for Available and
                // LastEnteredAt, so their shapes keep whatever default the shape type gives.
                // Quantity and Available share the same shape type, so only Position and Name tell
                // them apart. Swapping their positions would silently exchange the two values.
                Position = 6,
                Name = "Quantity",
                ParameterType = Decimal,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).Quantity,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, decimal value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, decimal>
            {
                // Position 7, Available, reads the second decimal slot. Its reflection lookup
                // matches on the name Available and a return type of decimal. It must stay
                // distinct from Quantity, because both slots have the same type and the compiler
                // cannot catch a mix-up.
                Position = 7,
                Name = "Available",
                ParameterType = Decimal,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).Available,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, decimal value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Available", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)>, global::System.Nullable<global::System.DateTime>>
            {
                // Position 8, LastEnteredAt, is the final slot and the only nullable value type,
                // DateTime?. IsNonNullable is not set, so an absent timestamp is allowed. The
                // reflection lookup passes typeof(DateTime?) as the required return type, so a
                // property declared as a plain DateTime would not match and the factory would
                // return null.
                Position = 8,
                Name = "LastEnteredAt",
                ParameterType = Nullable_DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg) => ((global::Shared.Common.ValueObjects.StockLevel)arg.DeclaringInstance!).LastEnteredAt,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, decimal, decimal, global::System.Nullable<global::System.DateTime>)> arg, global::System.Nullable<global::System.DateTime> value) => throw new global::System.NotSupportedException(),
                ReflectionInfoFactory = () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("LastEnteredAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
            }];
        }
        
        /// <summary>
        /// Returns the cached shape once the backing field is non-null. Because of the
        /// null-coalescing operator, __Create_StockLevelReference is called only while the field is
        /// still null. Its result and the field, passed by ref, go to __Init_Singleton, whose
        /// return value is what the first caller gets.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.StockLevelReference> StockLevelReference => __StockLevelReference ?? __Init_Singleton(ref __StockLevelReference, __Create_StockLevelReference());
        /// <summary>
        /// Builds a new object type shape for StockLevelReference every time it is called. For that
        /// reason it should be reached only through the StockLevelReference property above, which
        /// caches the result.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.StockLevelReference> __Create_StockLevelReference()
        {
            // The object initializer stores method groups as delegates rather than calling them.
            // __CreateProperties_StockLevelReference and __CreateConstructor_StockLevelReference
            // therefore do not run while the shape is being built here.
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>
            {
                // The properties and constructor factories are bound as delegates to this provider
                // instance. When the shape invokes them later, they run against the same provider
                // that owns the cached shape.
                PropertiesFactory = __CreateProperties_StockLevelReference,
                ConstructorFactory = __CreateConstructor_StockLevelReference,
            };

            // Provider is assigned after the initializer and before the return, so the shape
            // handed to the caller already points back to this provider. Through that link, member
            // shapes can be resolved from the same provider that created this shape.
            shape.Provider = this;
            // The returned shape is not stored here. Caching happens only in the
            // StockLevelReference property, through __Init_Singleton.
            return shape;
        }
    }
}
