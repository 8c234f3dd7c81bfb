/*
 * Builds PolyType shape metadata for PaginatedResult closed over Document and Driver, and the
 * cached setter delegates used to write Customer and Document pages. Each public shape property
 * first reads its cached field, and only when that is null builds a new shape and hands it to
 * __Init_Singleton with a reference to that field. A shape holds factories rather than finished
 * lists, so its properties and constructor are built only when first asked for. Construction goes
 * through a five-slot argument state: parameter setters fill a slot and mark it, and the
 * parameterized constructor then writes only the marked values onto a new object.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// The ??= runs the stub only while the static delegate field is null, so the stub's
        /// delegate is built on the first call and reused on later calls; each call then forwards
        /// the object and value to it.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Customer_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer> obj, int value) => (__SetAccessor_PaginatedResult_Customer_CurrentPage_Delegate ??= __SetAccessor_PaginatedResult_Customer_CurrentPage_Stub())(obj, value);
        /// <summary>
        /// Same lazy pattern as the CurrentPage accessor, for the Items list of a Customer page.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Customer_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> value) => (__SetAccessor_PaginatedResult_Customer_Items_Delegate ??= __SetAccessor_PaginatedResult_Customer_Items_Stub())(obj, value);
        /// <summary>
        /// Entry point for the Document page shape: later reads return the field's value without
        /// calling __Create_PaginatedResult_Document again.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>> PaginatedResult_Document => __PaginatedResult_Document ?? __Init_Singleton(ref __PaginatedResult_Document, __Create_PaginatedResult_Document());
        /// <summary>
        /// Only builds the object shape and wires its factories; it does not store the result,
        /// which is left to the caller passing it to __Init_Singleton.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>> __Create_PaginatedResult_Document()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>>()
            {
                // Method groups are passed rather than called here. The property and constructor
                // builders read PaginatedResult_Document for DeclaringType, and while this method
                // runs that field is still null, so calling them now would re-enter this method
                // without end.
                PropertiesFactory = __CreateProperties_PaginatedResult_Document,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Document,
            };

            // Links the shape back to this provider so lookups of related shapes such as Int32 and
            // List_Document resolve through the same instance.
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Returns the five property shapes in Position order 0 to 4: TotalItems, PageSize,
        /// TotalPages, CurrentPage, Items. This order differs from the constructor parameters,
        /// where Items is at position 0 and the four ints follow at positions 1 to 4.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Document() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>, int>
            {
                // The getter reads the property from the instance passed by reference.
                // MemberInfoFactory runs only when reflection data is requested, and it looks up a
                // public or non-public instance property named TotalItems whose type is exactly
                // int and that takes no index parameters.
                Position = 0,
                Name = "TotalItems",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Document,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalItems,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>, int>
            {
                // Same shape as TotalItems, reading PageSize at position 1; its reflection lookup
                // likewise requires an int property with no index parameters.
                Position = 1,
                Name = "PageSize",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Document,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.PageSize,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>, int>
            {
                // TotalPages at position 2, following the same getter and reflection pattern.
                Position = 2,
                Name = "TotalPages",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Document,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalPages,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>, int>
            {
                // CurrentPage at position 3, last of the four int properties.
                Position = 3,
                Name = "CurrentPage",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Document,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.CurrentPage,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>
            {
                // Items is the only property whose type is not int; its PropertyType comes from
                // the List_Document shape and its reflection lookup requires the exact List of
                // Document type.
                Position = 4,
                Name = "Items",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Document,
                PropertyType = List_Document,
                Getter = static (ref obj) => obj.Items,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>), global::System.Type.EmptyTypes, null),
            },
        ];

        /// <summary>
        /// The argument state holds the constructor inputs as a tuple in parameter order: Item1 is
        /// the Items list and Item2 to Item5 are TotalItems, PageSize, TotalPages and CurrentPage.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Document() =>
            new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>, int, int, int, int)>>
            {
                // ArgumentStateConstructor starts from a default tuple, so Items is null and each
                // int is zero until a parameter setter runs. MethodBaseFactory resolves the
                // constructor that takes no parameters, because all five inputs are applied as
                // member initializers after that constructor runs.
                DeclaringType = PaginatedResult_Document,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_Document,
                IsPublic = true,
                ArgumentStateConstructor = static () => new(default, 5, 1),
                ParameterizedConstructor = static (ref state) =>
                {
                    // Items is written in the object initializer on every call, even when its slot
                    // was never marked, in which case it receives the null from the default tuple.
                    var obj = new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>
                    {
                        // Item1 is the slot filled by the Items parameter setter at position 0.
                        Items = state.Arguments.Item1,
                    };

                    // The marks use zero-based parameter positions while tuple fields start at
                    // Item1, so mark 1 guards Item2 (TotalItems). An unmarked int is not written
                    // at all, so the object keeps whatever value it already held instead of being
                    // overwritten with zero.
                    if (state.IsArgumentSet(1))
                    {
                        // The write goes through the cached set accessor rather than a direct
                        // assignment. For example, if only Items and PageSize were supplied, marks
                        // 0 and 2 are set and only PageSize is written here.
                        __SetAccessor_PaginatedResult_Document_TotalItems(obj, state.Arguments.Item2);
                    }

                    // Mark 2 guards Item3, the PageSize value.
                    if (state.IsArgumentSet(2))
                    {
                        __SetAccessor_PaginatedResult_Document_PageSize(obj, state.Arguments.Item3);
                    }

                    // Mark 3 guards Item4, the TotalPages value.
                    if (state.IsArgumentSet(3))
                    {
                        __SetAccessor_PaginatedResult_Document_TotalPages(obj, state.Arguments.Item4);
                    }

                    // Mark 4 guards Item5, the CurrentPage value, the last of the five slots.
                    if (state.IsArgumentSet(4))
                    {
                        __SetAccessor_PaginatedResult_Document_CurrentPage(obj, state.Arguments.Item5);
                    }

                    // The object returned has Items from the initializer and only the marked int
                    // members written afterward.
                    return obj;
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            };

        /// <summary>
        /// The parameter shapes give callers typed access to each tuple slot; each Setter both
        /// stores the value and records its position, which is what the constructor's IsArgumentSet
        /// checks read.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Document() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>, int, int, int, int)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>
            {
                // Items is the only parameter flagged IsRequired, and its DefaultValue is the list
                // type's default, null. Kind MemberInitializer marks it as a member assigned on
                // the new object rather than a constructor argument.
                Position = 0,
                Name = "Items",
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                ParameterType = List_Document,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>),
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) =>
                {
                    // The store and the mark happen together; storing without marking would leave
                    // the value in the tuple but invisible to IsArgumentSet. Items is assigned in
                    // the initializer regardless, so for it the mark only reports whether it was
                    // supplied.
                    state.Arguments.Item1 = value;
                    state.MarkArgumentSet(0);
                },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>, int, int, int, int)>, int>
            {
                // TotalItems is optional: no IsRequired and no DefaultValue are set, so when it is
                // left out its slot stays unmarked and the constructor skips it.
                Position = 1,
                Name = "TotalItems",
                IsNonNullable = true,
                IsPublic = true,
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) =>
                {
                    // Writes Item2 and marks position 1, matching the guard that precedes the
                    // TotalItems accessor call in the constructor.
                    state.Arguments.Item2 = value;
                    state.MarkArgumentSet(1);
                },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>, int, int, int, int)>, int>
            {
                // PageSize parameter at position 2, optional in the same way as TotalItems.
                Position = 2,
                Name = "PageSize",
                IsNonNullable = true,
                IsPublic = true,
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                Getter = static (ref state) => state.Arguments.Item3,
                Setter = static (ref state, value) =>
                {
                    // Writes Item3 and marks position 2.
                    state.Arguments.Item3 = value;
                    state.MarkArgumentSet(2);
                },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>, int, int, int, int)>, int>
            {
                // TotalPages parameter at position 3; its getter and setter both use Item4.
                Position = 3,
                Name = "TotalPages",
                IsNonNullable = true,
                IsPublic = true,
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                Getter = static (ref state) => state.Arguments.Item4,
                Setter = static (ref state, value) =>
                {
                    // Writes Item4 and marks position 3.
                    state.Arguments.Item4 = value;
                    state.MarkArgumentSet(3);
                },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>, int, int, int, int)>, int>
            {
                // CurrentPage parameter at position 4, the final slot of the argument tuple.
                Position = 4,
                Name = "CurrentPage",
                IsNonNullable = true,
                IsPublic = true,
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                Getter = static (ref state) => state.Arguments.Item5,
                Setter = static (ref state, value) =>
                {
                    // Writes Item5 and marks position 4.
                    state.Arguments.Item5 = value;
                    state.MarkArgumentSet(4);
                },
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
        ];

        /// <summary>
        /// Each Document accessor keeps its own static delegate field and fills it from its stub on
        /// first use, so the four int writes in the constructor reuse their delegates after the
        /// first object is built.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Document_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document> obj, int value) => (__SetAccessor_PaginatedResult_Document_TotalItems_Delegate ??= __SetAccessor_PaginatedResult_Document_TotalItems_Stub())(obj, value);
        private static void __SetAccessor_PaginatedResult_Document_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document> obj, int value) => (__SetAccessor_PaginatedResult_Document_PageSize_Delegate ??= __SetAccessor_PaginatedResult_Document_PageSize_Stub())(obj, value);
        private static void __SetAccessor_PaginatedResult_Document_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document> obj, int value) => (__SetAccessor_PaginatedResult_Document_TotalPages_Delegate ??= __SetAccessor_PaginatedResult_Document_TotalPages_Stub())(obj, value);
        private static void __SetAccessor_PaginatedResult_Document_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document> obj, int value) => (__SetAccessor_PaginatedResult_Document_CurrentPage_Delegate ??= __SetAccessor_PaginatedResult_Document_CurrentPage_Stub())(obj, value);
        /// <summary>
        /// Same lazy delegate pattern for the Items list of a Document page.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Document_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Document> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document> value) => (__SetAccessor_PaginatedResult_Document_Items_Delegate ??= __SetAccessor_PaginatedResult_Document_Items_Stub())(obj, value);
        /// <summary>
        /// Driver page shape, cached in its own field and built the same way as the Document shape.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>> PaginatedResult_Driver => __PaginatedResult_Driver ?? __Init_Singleton(ref __PaginatedResult_Driver, __Create_PaginatedResult_Driver());
        /// <summary>
        /// Creates the Driver object shape with lazy property and constructor factories; like the
        /// Document builder, it leaves storing the result to __Init_Singleton.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>> __Create_PaginatedResult_Driver()
        {
            // The closed generic type here is PaginatedResult of Driver, so every getter and
            // reflection lookup below targets that type rather than the Document one.
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>>()
            {
                // Deferred for the same reason as the Document shape: the property builder reads
                // PaginatedResult_Driver, which is still null during this call.
                PropertiesFactory = __CreateProperties_PaginatedResult_Driver,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Driver,
            };

            // Links the Driver shape to this provider so Int32 and List_Driver resolve from the
            // same instance.
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Same five properties in the same Position order as the Document shape, typed against the
        /// Driver page.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Driver() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>, int>
            {
                // TotalItems getter and int property lookup on the Driver page, at position 0.
                Position = 0,
                Name = "TotalItems",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Driver,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalItems,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>, int>
            {
                // PageSize at position 1 on the Driver page.
                Position = 1,
                Name = "PageSize",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Driver,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.PageSize,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>, int>
            {
                // TotalPages at position 2 on the Driver page.
                Position = 2,
                Name = "TotalPages",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Driver,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalPages,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>, int>
            {
                // CurrentPage at position 3 on the Driver page.
                Position = 3,
                Name = "CurrentPage",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Driver,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.CurrentPage,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Driver>>
            {
                // Items at position 4 uses the List_Driver shape, and its reflection lookup
                // requires the exact List of Driver type.
                Position = 4,
                Name = "Items",
                IsGetterPublic = true,
                IsGetterNonNullable = true,
                DeclaringType = PaginatedResult_Driver,
                PropertyType = List_Driver,
                Getter = static (ref obj) => obj.Items,
                MemberInfoFactory = static () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Driver>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Driver>), global::System.Type.EmptyTypes, null),
            },
        ];
    }
}
