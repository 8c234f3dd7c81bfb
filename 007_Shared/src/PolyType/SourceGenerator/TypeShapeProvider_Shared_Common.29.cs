#pragma warning disable CS0282
namespace PolyType.SourceGenerator
{[global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds the parameter shapes for PaginatedResult&lt;ProductHandlingUnitTypeMapping&gt; with
    /// the same layout as the Series version below. There is one shape per slot of a
    /// SmallArgumentState over (List, int, int, int, int): Items is at position 0 and the four int
    /// counters are at 1 to 4. Each call returns a new array.
    /// </summary>
    private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_ProductHandlingUnitTypeMapping()
        => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int, int, int, int>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>()
            {
                // Position 0 ties this shape to Item1 and to MarkArgumentSet(0). The getter,
                // setter and position must all name the same slot, or a value would be stored in
                // one slot and flagged as another. Items is the only parameter marked required,
                // and its default is null for the list type.
                Position = 0,
                Name = "Items",
                ParameterType = List_ProductHandlingUnitTypeMapping,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>),
                Getter = static (ref obj) => obj.Arguments.Item1,
                Setter = static (ref obj, value) => { obj.Arguments.Item1 = value; obj.MarkArgumentSet(0); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int, int, int, int>>, int>()
            {
                // TotalItems writes Item2 and flags slot 1. It sets neither IsRequired nor
                // DefaultValue, so it is optional; if it is left unset, the built object keeps
                // whatever its parameterless constructor gives it.
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item2,
                Setter = static (ref obj, value) => { obj.Arguments.Item2 = value; obj.MarkArgumentSet(1); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int, int, int, int>>, int>()
            {
                // PageSize follows the same pattern: position n uses Item(n+1) and
                // MarkArgumentSet(n). For example, a value of 25 at position 2 lands in Item3, and
                // slot 2 is marked as set.
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item3,
                Setter = static (ref obj, value) => { obj.Arguments.Item3 = value; obj.MarkArgumentSet(2); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int, int, int, int>>, int>()
            {
                // TotalPages maps to Item4 and flag 3. The ReflectionInfoFactory looks up the
                // property by name with public, non-public and instance flags and demands type int
                // with no index parameters. If the property is renamed or its type changes, the
                // lookup yields null.
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item4,
                Setter = static (ref obj, value) => { obj.Arguments.Item4 = value; obj.MarkArgumentSet(3); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>, int, int, int, int>>, int>()
            {
                // CurrentPage fills the last slot, Item5 with flag 4. Adding a sixth member would
                // need a wider tuple type in every generic argument that names this state type.
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item5,
                Setter = static (ref obj, value) => { obj.Arguments.Item5 = value; obj.MarkArgumentSet(4); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
        };

    /// <summary>
    /// The first call gets the setter delegate from
    /// __GetSetter_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems and stores it in the
    /// static Delegate field through ??=; later calls reuse the stored delegate. If two first calls
    /// run at once, each may build a delegate, and the last assignment stays.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, int value)
        => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems_Delegate ??= __GetSetter_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems())(obj, value);

    /// <summary>
    /// PageSize uses the same lazy pattern. The cache field is static, so one delegate serves every
    /// instance of the provider.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_PageSize(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, int value)
        => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_PageSize_Delegate ??= __GetSetter_PaginatedResult_ProductHandlingUnitTypeMapping_PageSize())(obj, value);

    /// <summary>
    /// TotalPages uses the same lazy caching, so __GetSetter_..._TotalPages runs at most once
    /// unless first calls overlap.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalPages(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, int value)
        => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalPages_Delegate ??= __GetSetter_PaginatedResult_ProductHandlingUnitTypeMapping_TotalPages())(obj, value);

    /// <summary>
    /// CurrentPage uses the same lazy caching and forwards obj and value unchanged to the cached
    /// delegate.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_CurrentPage(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, int value)
        => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_CurrentPage_Delegate ??= __GetSetter_PaginatedResult_ProductHandlingUnitTypeMapping_CurrentPage())(obj, value);

    /// <summary>
    /// The Items accessor passes the list reference through exactly as given, null included, to its
    /// cached setter delegate.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_Items(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> value)
        => (__SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_Items_Delegate ??= __GetSetter_PaginatedResult_ProductHandlingUnitTypeMapping_Items())(obj, value);

    /// <summary>Provides a model for the type <see cref="global::Shared.Common.PaginatedResult{T}"/>.</summary>
    public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>> PaginatedResult_Series => __PaginatedResult_Series ??= __Init_Singleton(ref __PaginatedResult_Series, __Create_PaginatedResult_Series());
    
    /// <summary>
    /// Creates the object shape for PaginatedResult&lt;Series&gt;. The properties and constructor
    /// are supplied as method-group factories rather than built here, and Provider = this links the
    /// shape back to this provider instance.
    /// </summary>
    private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>> __Create_PaginatedResult_Series()
        => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>>()
        {
            // Deferring these factories matters because the property and constructor shapes cast
            // PaginatedResult_Series, the property whose cached field this method is producing.
            // Building them eagerly inside __Create_PaginatedResult_Series would read that
            // property while its field is still null and start creation again.
            PropertiesFactory = __CreateProperties_PaginatedResult_Series,
            ConstructorFactory = __CreateConstructor_PaginatedResult_Series,
            Provider = this,
        };

    /// <summary>
    /// Property shapes carry getters only, so values can be read from an existing
    /// PaginatedResult&lt;Series&gt;. Writing values in goes only through the constructor
    /// parameters. Positions here follow property order, with TotalItems at 0 and Items at 4,
    /// unlike the parameter list, where Items is at 0.
    /// </summary>
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Series()
        => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int>()
            {
                // The DeclaringType cast succeeds because PaginatedResult_Series returns the
                // SourceGenObjectTypeShape built by __Create_PaginatedResult_Series. Reading it
                // here returns the cached field instead of building a second shape.
                Position = 0,
                Name = "TotalItems",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>>)PaginatedResult_Series,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalItems,
                MemberInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int>()
            {
                // The getter is a static lambda that takes the object by ref and reads the
                // property directly, so it captures nothing and needs no closure.
                Position = 1,
                Name = "PageSize",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>>)PaginatedResult_Series,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.PageSize,
                MemberInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int>()
            {
                // IsGetterNonNullable is set on each int property, which cannot hold null anyway.
                Position = 2,
                Name = "TotalPages",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>>)PaginatedResult_Series,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalPages,
                MemberInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int>()
            {
                // MemberInfoFactory runs GetProperty only when invoked. It matches by name, exact
                // type int and no index parameters, across public and non-public instance members.
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>>)PaginatedResult_Series,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.CurrentPage,
                MemberInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>>()
            {
                // Items is last among the properties but first among the parameters. Its type
                // shape is List_Series. The getter is flagged non-nullable even though List is a
                // reference type; nothing here checks the value it returns.
                Position = 4,
                Name = "Items",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>>)PaginatedResult_Series,
                PropertyType = List_Series,
                Getter = static (ref obj) => obj.Items,
                MemberInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        };

    /// <summary>
    /// The constructor shape gathers arguments in a SmallArgumentState over (List&lt;Series&gt;,
    /// int, int, int, int). ParameterizedConstructor then turns the filled state into a
    /// PaginatedResult&lt;Series&gt;.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Series()
        => new global::PolyType.SourceGenModel.SourceGenConstructorShape<
            global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>, int, int, int, int>>>()
        {
            // The DeclaringType cast reuses the cached object shape. Each build starts from a
            // default tuple (null list, all ints 0) with a count of 5, matching the five parameter
            // shapes in __CreateConstructorParameters_PaginatedResult_Series.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>>)PaginatedResult_Series,
            ParametersFactory = __CreateConstructorParameters_PaginatedResult_Series,
            ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>, int, int, int, int>>(default(global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>, int, int, int, int>), 5, 1ul),
            ParameterizedConstructor = static (ref args) =>
            {
                // Uses the parameterless constructor, the one MethodBaseFactory reports through
                // GetConstructor with EmptyTypes, so every member is assigned afterwards through
                // the set accessors.
                var obj = new global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>();
                // Items is copied without an IsArgumentSet check. If no setter ever marked slot 0,
                // the null from the default tuple is assigned.
                __SetAccessor_PaginatedResult_Series_Items(obj, args.Arguments.Item1);
                // Each int member is copied only if its parameter setter marked the slot. For
                // example, if only Items and PageSize = 20 were supplied, slots 1, 3 and 4 stay
                // unmarked. TotalItems, TotalPages and CurrentPage then keep their constructor
                // values instead of being overwritten with 0.
                if (args.IsArgumentSet(1)) __SetAccessor_PaginatedResult_Series_TotalItems(obj, args.Arguments.Item2);
                // Slot 2 pairs with Item3 and PageSize. The index checked here must match the
                // MarkArgumentSet(2) call in that parameter's setter.
                if (args.IsArgumentSet(2)) __SetAccessor_PaginatedResult_Series_PageSize(obj, args.Arguments.Item3);
                // Slot 3 pairs with Item4 and TotalPages, matching MarkArgumentSet(3).
                if (args.IsArgumentSet(3)) __SetAccessor_PaginatedResult_Series_TotalPages(obj, args.Arguments.Item4);
                // Slot 4 pairs with Item5 and CurrentPage, matching MarkArgumentSet(4).
                if (args.IsArgumentSet(4)) __SetAccessor_PaginatedResult_Series_CurrentPage(obj, args.Arguments.Item5);
                // Returns the new instance. The argument state is only read in this lambda and is
                // never changed here.
                return obj;
            },
            MethodBaseFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

    /// <summary>
    /// Parameter shapes for the Series constructor. Each setter writes one tuple slot and calls
    /// MarkArgumentSet with the index that ParameterizedConstructor later checks; each getter reads
    /// the same slot back.
    /// </summary>
    private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Series()
        => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>, int, int, int, int>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>>()
            {
                // Items is the only required parameter, with a null default. Its Kind is
                // MemberInitializer, so ReflectionInfoFactory resolves the Items property rather
                // than a constructor parameter.
                Position = 0,
                Name = "Items",
                ParameterType = List_Series,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>),
                Getter = static (ref obj) => obj.Arguments.Item1,
                Setter = static (ref obj, value) => { obj.Arguments.Item1 = value; obj.MarkArgumentSet(0); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>, int, int, int, int>>, int>()
            {
                // TotalItems uses Item2 and flag 1. It is optional, so if it is left unset the
                // constructor's value survives.
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item2,
                Setter = static (ref obj, value) => { obj.Arguments.Item2 = value; obj.MarkArgumentSet(1); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>, int, int, int, int>>, int>()
            {
                // PageSize uses Item3 and flag 2. Its ParameterType is the shared Int32 shape, the
                // same one the property shape uses.
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item3,
                Setter = static (ref obj, value) => { obj.Arguments.Item3 = value; obj.MarkArgumentSet(2); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>, int, int, int, int>>, int>()
            {
                // TotalPages uses Item4 and flag 3. The reflection lookup requires an int property
                // with this exact name.
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item4,
                Setter = static (ref obj, value) => { obj.Arguments.Item4 = value; obj.MarkArgumentSet(3); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>, int, int, int, int>>, int>()
            {
                // CurrentPage uses Item5 and flag 4, the last slot of the five-element tuple.
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref obj) => obj.Arguments.Item5,
                Setter = static (ref obj, value) => { obj.Arguments.Item5 = value; obj.MarkArgumentSet(4); },
                ReflectionInfoFactory = () => typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
        };
}
}
#pragma warning restore CS0282
