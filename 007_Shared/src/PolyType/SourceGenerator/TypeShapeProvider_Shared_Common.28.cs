/*
 * Describes PaginatedResult<Product> and PaginatedResult<ProductHandlingUnitTypeMapping> to
 * PolyType as shapes for reading and building instances. Reading goes through property shapes
 * whose getters call the properties directly. Building goes through a constructor shape that first
 * collects values in a SmallArgumentState tuple; each parameter setter writes one slot and marks
 * its position as set, and the constructor then creates the object from those slots. Items is
 * assigned in the object initializer, and the four counters are applied afterwards through static
 * set-accessor wrappers, but only for marked slots. Shapes are created lazily and cached on the
 * provider, and each reflection lookup runs only when its factory lambda is invoked.
 */
#nullable enable
#pragma warning disable CS8769
#pragma warning disable CS8765
#pragma warning disable CS0618
#pragma warning disable CS8073
#pragma warning disable CS8074
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the five parameter descriptors for PaginatedResult&lt;Product&gt;. Each is a
        /// MemberInitializer bound to one slot of the argument tuple: Position n pairs with tuple
        /// Item(n+1) and with MarkArgumentSet(n), so changing a position means changing all three
        /// together, or a value lands in the wrong slot or is marked under the wrong bit.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Product() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>? Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>
            {
                // Items is the only parameter here flagged IsRequired. The Getter uses ! because
                // the tuple slot is declared nullable even though the parameter is marked
                // non-nullable. The Setter stores the value and then marks position 0; without the
                // mark, a constructor checking IsArgumentSet would treat the slot as never
                // supplied.
                Position = 0,
                Name = "Items",
                ParameterType = List_Product,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref obj) => obj.Arguments.Item1!,
                Setter = static (ref obj, value) => { obj.Arguments.Item1 = value; obj.MarkArgumentSet(0); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>? Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
            {
                // TotalItems is optional and has no DefaultValue. Until its setter runs, slot
                // Item2 holds the tuple default 0 and bit 1 stays clear. ReflectionInfoFactory
                // matches by name, public or non-public instance binding, exact return type int
                // and Type.EmptyTypes, so only a non-indexed int property qualifies.
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item2,
                Setter = static (ref obj, value) => { obj.Arguments.Item2 = value; obj.MarkArgumentSet(1); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>? Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
            {
                // PageSize follows the same pattern as TotalItems, but with slot Item3 and bit 2.
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item3,
                Setter = static (ref obj, value) => { obj.Arguments.Item3 = value; obj.MarkArgumentSet(2); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>? Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
            {
                // TotalPages uses slot Item4 and bit 3; it is stored as given and not derived from
                // TotalItems and PageSize here.
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item4,
                Setter = static (ref obj, value) => { obj.Arguments.Item4 = value; obj.MarkArgumentSet(3); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>? Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
            {
                // CurrentPage uses slot Item5 and bit 4, the last of the five positions.
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item5,
                Setter = static (ref obj, value) => { obj.Arguments.Item5 = value; obj.MarkArgumentSet(4); },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            }
        ];

        /// <summary>
        /// Sets TotalItems on an existing instance through a delegate cached in a static field. The
        /// ??= builds that delegate with the matching __Make_ method on the first call and reuses
        /// it on every later call, so the build cost is paid once.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Product_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product> obj, int value) =>
            (__SetAccessor_PaginatedResult_Product_TotalItems_Delegate ??= __Make_SetAccessor_PaginatedResult_Product_TotalItems())(obj, value);

        /// <summary>
        /// Sets PageSize using the same build-once, cached-delegate pattern as the TotalItems
        /// accessor.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Product_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product> obj, int value) =>
            (__SetAccessor_PaginatedResult_Product_PageSize_Delegate ??= __Make_SetAccessor_PaginatedResult_Product_PageSize())(obj, value);

        /// <summary>
        /// Sets TotalPages using the same pattern, with its own delegate field.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Product_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product> obj, int value) =>
            (__SetAccessor_PaginatedResult_Product_TotalPages_Delegate ??= __Make_SetAccessor_PaginatedResult_Product_TotalPages())(obj, value);

        /// <summary>
        /// Sets CurrentPage using the same pattern, with its own delegate field.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Product_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product> obj, int value) =>
            (__SetAccessor_PaginatedResult_Product_CurrentPage_Delegate ??= __Make_SetAccessor_PaginatedResult_Product_CurrentPage())(obj, value);

        /// <summary>
        /// Sets Items using the same pattern; the value is the whole List&lt;Product&gt;, stored as
        /// given without copying it here.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Product_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Product> value) =>
            (__SetAccessor_PaginatedResult_Product_Items_Delegate ??= __Make_SetAccessor_PaginatedResult_Product_Items())(obj, value);

        /// <summary>
        /// Returns the cached shape if its backing field is already set. Otherwise it creates a
        /// shape and passes it, along with the field by ref, to __Init_Singleton, whose result is
        /// returned. The property and constructor shapes below read this property for their
        /// DeclaringType.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>> PaginatedResult_ProductHandlingUnitTypeMapping => __PaginatedResult_ProductHandlingUnitTypeMapping ?? __Init_Singleton(ref __PaginatedResult_ProductHandlingUnitTypeMapping, __Create_PaginatedResult_ProductHandlingUnitTypeMapping());
        /// <summary>
        /// Creates the object shape without building its members yet.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>> __Create_PaginatedResult_ProductHandlingUnitTypeMapping()
        {
            // PropertiesFactory and ConstructorFactory are method groups, so nothing runs until
            // the shape asks for them. That deferral is needed because both factories read
            // PaginatedResult_ProductHandlingUnitTypeMapping. Calling them here would re-enter
            // that property while its field is still null, and it would create a new shape again
            // and again.
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_ProductHandlingUnitTypeMapping,
                ConstructorFactory = __CreateConstructor_PaginatedResult_ProductHandlingUnitTypeMapping,
            };
            // Attaches this provider to the shape after the initializer, using the
            // already-constructed instance.
            objectShape.Provider = this;
            // The caller, the PaginatedResult_ProductHandlingUnitTypeMapping property, is what
            // caches this instance.
            return objectShape;
        }

        /// <summary>
        /// Property descriptors used for reading an instance. Here Items comes last at Position 4,
        /// while the constructor's argument tuple puts Items first. Property positions and
        /// constructor slot positions are separate orders, so neither can be used to index the
        /// other.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_ProductHandlingUnitTypeMapping() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int>
            {
                // Getters take the instance by ref and read the property directly, with no boxing
                // of the int. IsGetterNonNullable marks the int value as never null.
                Position = 0,
                Name = "TotalItems",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalItems,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int>
            {
                // PageSize is read straight from the instance. Its MemberInfoFactory resolves the
                // PropertyInfo only when invoked, not while the array is built.
                Position = 1,
                Name = "PageSize",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.PageSize,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int>
            {
                // TotalPages is read as stored; nothing here recomputes it from the other
                // counters.
                Position = 2,
                Name = "TotalPages",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalPages,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int>
            {
                // CurrentPage is read as stored; no range check against TotalPages is made here.
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.CurrentPage,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>
            {
                // The ! only silences the nullable warning and checks nothing, so whatever Items
                // holds, including null, is what the getter returns.
                Position = 4,
                Name = "Items",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                PropertyType = List_ProductHandlingUnitTypeMapping,
                Getter = static (ref obj) => obj.Items!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            }
        ];

        /// <summary>
        /// Constructor shape that gathers arguments into a five-slot tuple ordered Items,
        /// TotalItems, PageSize, TotalPages, CurrentPage, with Items at position 0 and the counters
        /// at positions 1 to 4.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_ProductHandlingUnitTypeMapping() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>? Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>>
        {
            // ArgumentStateConstructor starts every build from a default tuple (null list, all
            // counters 0). Its 5 matches the five slots, and 1UL has only bit 0 set, which is the
            // position of Items.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
            ParametersFactory = __CreateConstructorParameters_PaginatedResult_ProductHandlingUnitTypeMapping,
            ArgumentStateConstructor = static () => new(default, 5, 1UL),
            ParameterizedConstructor = static (ref args) =>
            {
                // The object initializer invokes the parameterless constructor, the same one
                // MethodBaseFactory resolves by Type.EmptyTypes.
                var obj = new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>
                {
                    // Items is assigned whether or not its bit was marked. If no setter wrote it,
                    // the default null from the argument state is what gets assigned.
                    Items = args.Arguments.Item1!,
                };
                // Each counter is applied only when its bit was marked, so an unset counter keeps
                // whatever the type initializes it to instead of being overwritten with 0.
                // Example: if only positions 0 and 2 were set, Items and PageSize are written, and
                // TotalItems, TotalPages and CurrentPage are left as constructed.
                if (args.IsArgumentSet(1)) __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems(obj, args.Arguments.Item2);
                // PageSize is written through its cached set-accessor delegate, not directly in
                // the initializer.
                if (args.IsArgumentSet(2)) __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_PageSize(obj, args.Arguments.Item3);
                // TotalPages uses bit 3 and tuple Item4, keeping the position-to-slot offset of
                // one.
                if (args.IsArgumentSet(3)) __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalPages(obj, args.Arguments.Item4);
                // CurrentPage uses bit 4 and tuple Item5, the last slot.
                if (args.IsArgumentSet(4)) __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_CurrentPage(obj, args.Arguments.Item5);
                // The instance goes back to the caller with only the marked counters changed from
                // their constructed values.
                return obj;
            },
            MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
}
