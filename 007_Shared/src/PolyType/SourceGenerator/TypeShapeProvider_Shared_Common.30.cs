/*
 * Describes to PolyType the shapes of three types: the argument list used to build
 * PaginatedResult<Vehicle>, the object shape of PerfTraceResult and the object shape of Product.
 * Each public shape property returns a cached instance and builds it on first access through a
 * __Create_ method. That method fills a SourceGenObjectTypeShape with property and constructor
 * factories that run only when called, then points the shape back at this provider. Value access
 * goes through lambdas that take the state or object by ref. Static setter accessors for
 * PaginatedResult<Vehicle> build their delegates on first use and cache them.
 */
#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a fresh array of five argument shapes over one tuple state of
        /// (List&lt;Vehicle&gt;, int, int, int, int). Every shape's Position matches the tuple slot
        /// its Getter and Setter touch, so slot N+1 holds Position N. A new array and new shape
        /// objects are built on each call; nothing here caches them.
        /// </summary>
        global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Vehicle()
        {
            // Array order follows Position (0 to 4). Code that indexes the array by position, or
            // reads Position, sees the same member either way as long as the two stay aligned.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>, int, int, int, int)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>>
                {
                    // Only this argument sets IsRequired. Its DefaultValue is
                    // default(List<Vehicle>), which is null, while IsNonNullable is true. The
                    // Setter uses value! to silence the null warning, so a null can still be
                    // stored in Item1. ReflectionInfoFactory looks up a property named Items, not
                    // a constructor parameter. GetProperty returns null when no public or
                    // non-public instance property of exactly that type exists.
                    Position = 0,
                    Name = "Items",
                    ParameterType = this.List_Vehicle,
                    Kind = global::PolyType.Abstractions.ParameterKind.Argument,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>),
                    Getter = (ref state) => state.Arguments.Item1,
                    Setter = (ref state, value) => state.Arguments.Item1 = value!,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("Items", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>, int, int, int, int)>, int>
                {
                    // TotalItems lives in tuple slot Item2. It is not marked required and has no
                    // DefaultValue set, so the shape's own default applies when the caller leaves
                    // it out. If Position were changed without moving the Getter and Setter to the
                    // matching slot, reads and writes would land in another field.
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Argument,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (ref state) => state.Arguments.Item2,
                    Setter = (ref state, value) => state.Arguments.Item2 = value!,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>, int, int, int, int)>, int>
                {
                    // PageSize maps to Item3. Like the other int arguments it shares the
                    // this.Int32 shape, and its reflection lookup asks for a property of type int,
                    // so a change of the property's type would make the factory return null.
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Argument,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (ref state) => state.Arguments.Item3,
                    Setter = (ref state, value) => state.Arguments.Item3 = value!,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("PageSize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>, int, int, int, int)>, int>
                {
                    // Worked mapping: Position 3 is TotalPages. Its Getter reads
                    // state.Arguments.Item4 and its Setter writes the same slot, which is the
                    // fourth element of the (List, int, int, int, int) tuple.
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Argument,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (ref state) => state.Arguments.Item4,
                    Setter = (ref state, value) => state.Arguments.Item4 = value!,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>, int, int, int, int)>, int>
                {
                    // CurrentPage is the last slot, Item5. Adding another argument would need a
                    // wider tuple type in every shape's generic argument, because all five shapes
                    // name the same SmallArgumentState tuple.
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Argument,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (ref state) => state.Arguments.Item5,
                    Setter = (ref state, value) => state.Arguments.Item5 = value!,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
            };
        }

        /// <summary>
        /// On first call, ??= stores the delegate from __ReflectionSetterBuilder_propset_TotalItems
        /// in the static field, and later calls reuse it. With no lock, two threads calling at the
        /// same moment may each run the builder, and whichever assignment lands last stays in the
        /// field.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Vehicle_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle> obj, int value)
            => (__SetAccessor_PaginatedResult_Vehicle_TotalItems_Delegate ??= __ReflectionSetterBuilder_propset_TotalItems())(obj, value);

        /// <summary>
        /// Same lazy pattern for PageSize. The delegate is built once per field and then invoked
        /// with the target object and the new int value.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Vehicle_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle> obj, int value)
            => (__SetAccessor_PaginatedResult_Vehicle_PageSize_Delegate ??= __ReflectionSetterBuilder_propset_PageSize())(obj, value);

        /// <summary>
        /// Same lazy pattern for TotalPages. The cached delegate is static, so all provider
        /// instances share it.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Vehicle_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle> obj, int value)
            => (__SetAccessor_PaginatedResult_Vehicle_TotalPages_Delegate ??= __ReflectionSetterBuilder_propset_TotalPages())(obj, value);

        /// <summary>
        /// Same lazy pattern for CurrentPage. The builder runs only when the field is still null at
        /// the time of the call.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Vehicle_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle> obj, int value)
            => (__SetAccessor_PaginatedResult_Vehicle_CurrentPage_Delegate ??= __ReflectionSetterBuilder_propset_CurrentPage())(obj, value);

        /// <summary>
        /// Same lazy pattern for Items. The value passed through may be null, since nothing here
        /// checks it before invoking the delegate.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Vehicle_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle> value)
            => (__SetAccessor_PaginatedResult_Vehicle_Items_Delegate ??= __ReflectionSetterBuilder_propset_Items())(obj, value);

        /// <summary>
        /// If __PerfTraceResult is already set it is returned directly. Otherwise
        /// __Create_PerfTraceResult() runs first, and its result is passed with a ref to the field
        /// into __Init_Singleton, whose return value is used. Concurrent first readers may
        /// therefore each build a shape before one of them is kept.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult> PerfTraceResult => __PerfTraceResult ?? this.__Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>>(ref __PerfTraceResult, __Create_PerfTraceResult());

        /// <summary>
        /// Creates the shape only. Properties and constructor stay as method references and are not
        /// built here.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult> __Create_PerfTraceResult()
        {
            // Passing method groups, not their results, defers the work. The property shapes cast
            // this.PerfTraceResult, so building them inside this method would read the shape
            // before it had been returned.
            var type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>
            {
                // Each call of the factory makes new IPropertyShape objects (see
                // __CreateProperties_PerfTraceResult).
                PropertiesFactory = __CreateProperties_PerfTraceResult,
                ConstructorFactory = __CreateConstructor_PerfTraceResult,
            };

            // Provider is set after the initializer, so the shape can find sibling shapes such as
            // this.String and this.List_Entry through this provider.
            type.Provider = this;
            // The caller in the PerfTraceResult property decides, through __Init_Singleton, which
            // instance is kept.
            return type;
        }

        /// <summary>
        /// Returns four property shapes in declaration order: TraceId, Name, TotalMs and Entries.
        /// Each shape's Getter and Setter are static lambdas over a ref to the object. Each
        /// MemberInfoFactory looks up the property by name and exact type.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PerfTraceResult()
        {
            // Position values 0 to 3 follow the array order.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult, string>
                {
                    // The cast to IObjectTypeShape holds because __Create_PerfTraceResult builds a
                    // SourceGenObjectTypeShape. The Setter's value! stores a null string despite
                    // IsSetterNonNullable being true.
                    Position = 0,
                    Name = "TraceId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>)this.PerfTraceResult,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.TraceId,
                    Setter = static (ref obj, value) => obj.TraceId = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult).GetProperty("TraceId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult, string>
                {
                    // Name uses the same string shape as TraceId. Its getter and setter are both
                    // marked public, which matches direct access to obj.Name in the lambdas.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>)this.PerfTraceResult,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult).GetProperty("Name", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult, double>
                {
                    // TotalMs is a double, so its Setter needs no null-forgiving operator. Its
                    // lookup asks for typeof(double).
                    Position = 2,
                    Name = "TotalMs",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>)this.PerfTraceResult,
                    PropertyType = this.Double,
                    Getter = static (ref obj) => obj.TotalMs,
                    Setter = static (ref obj, value) => obj.TotalMs = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult).GetProperty("TotalMs", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(double), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult, global::System.Collections.Generic.List<global::Shared.Common.Diagnostics.PerfTrace.Entry>>
                {
                    // Entries uses this.List_Entry as its type shape. The Setter replaces the
                    // whole list reference, with value! allowing null through.
                    Position = 3,
                    Name = "Entries",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>)this.PerfTraceResult,
                    PropertyType = this.List_Entry,
                    Getter = static (ref obj) => obj.Entries,
                    Setter = static (ref obj, value) => obj.Entries = value!,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult).GetProperty("Entries", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Diagnostics.PerfTrace.Entry>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes construction through the parameterless constructor only. EmptyArgumentState
        /// means no arguments are collected before creating the object; values are applied
        /// afterwards through the property setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PerfTraceResult()
        {
            // A new constructor shape is made on each call.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor is a static lambda calling new PerfTraceResult().
                // MethodBaseFactory resolves the same constructor by asking GetConstructor for
                // Type.EmptyTypes.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult>)this.PerfTraceResult,
                DefaultConstructor = static () => new global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult(),
                MethodBaseFactory = () => typeof(global::Shared.Common.Diagnostics.PerfTrace.PerfTraceResult).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        /// <summary>
        /// Same caching pattern as PerfTraceResult, with __Product as the field. The new shape is
        /// built before __Init_Singleton is called.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Product> Product => __Product ?? this.__Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Entities.Product>>(ref __Product, __Create_Product());

        /// <summary>
        /// Mirrors __Create_PerfTraceResult for Product.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Product> __Create_Product()
        {
            // Property and constructor shapes stay deferred behind the two factory references
            // until something asks for them.
            var type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Product>
            {
                // These method groups must match the delegate types expected by PropertiesFactory
                // and ConstructorFactory, as the PerfTraceResult ones do.
                PropertiesFactory = __CreateProperties_Product,
                ConstructorFactory = __CreateConstructor_Product,
            };

            // Setting Provider links the Product shape to this provider before it is returned.
            type.Provider = this;
            // The shape returned here is passed to __Init_Singleton by the Product property.
            return type;
        }
    }
}
#pragma warning restore
