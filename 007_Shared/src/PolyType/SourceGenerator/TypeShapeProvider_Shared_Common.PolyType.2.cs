/*
 * Builds the property shapes that describe each member of ProductionRunProduct for the PolyType
 * source-generated shape provider. The single method returns an array of thirty
 * SourceGenPropertyShape entries, one per property, ordered by Position from 0 to 29. Each entry
 * links the property name to the declaring object shape and to a property-type shape held by other
 * members of this provider. Each entry also supplies static delegates that read or write the
 * property directly. A MemberInfoFactory does a reflection lookup only when it is invoked.
 * Warnings are suppressed around the code, and nullable annotations are enabled so that a ? on a
 * reference type is part of the declared property type.
 */
#pragma warning disable
#pragma warning disable CA1003 // Use generic event handler instances
#pragma warning disable CA1304 // The behavior of 'string.ToLower()' could vary based on the current user's locale settings
#pragma warning disable CA1309 // Use ordinal string comparison
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable IDE0028 // Collection initialization can be simplified
#pragma warning disable IDE0060 // Remove unused parameter
#nullable enable annotations

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Each call allocates a new array and new shape objects, so two calls never share
        /// instances and nothing here caches them. The entries read sibling members of this
        /// provider, such as ProductionRunProduct, Nullable_Guid, Decimal and ProductPackaging, at
        /// the moment the array is built. Array order is the reported property order, and each
        /// Position repeats its index. Inserting or removing an entry therefore means renumbering
        /// every later Position so the two stay in step.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionRunProduct() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // ProductionRunId is a Guid?, so its PropertyType is the shared Nullable_Guid
                // shape and neither non-nullable flag is set: null is a legal value both when
                // reading and when writing. The DeclaringType cast turns the provider's
                // ProductionRunProduct member into its typed IObjectTypeShape form. If that member
                // held a shape for some other type, the explicit cast would throw
                // InvalidCastException while this array is being built, before any property is
                // read.
                Position = 0,
                Name = "ProductionRunId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionRunId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionRunId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductionRunId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, int>
            {
                // MobaId is a plain int, so both IsGetterNonNullable and IsSetterNonNullable are
                // true, unlike the Guid? entries around it. The getter and setter lambdas are
                // static, so they capture no state and only touch the object they are handed. The
                // value! in the setter only silences nullable-flow analysis and has no runtime
                // effect. For an int it changes nothing: the value is assigned as is.
                Position = 1,
                Name = "MobaId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Int32,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).MobaId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).MobaId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("MobaId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // The MemberInfoFactory passes GetProperty the name, Public|NonPublic|Instance
                // binding flags, the exact return type Guid?, and Type.EmptyTypes. The lookup
                // therefore matches only a non-indexed instance property with that name and type,
                // and it returns null if none matches. Because the lookup sits inside a lambda,
                // reflection runs only when something invokes the factory, not when this array is
                // created.
                Position = 2,
                Name = "ProductionOrderDocumentId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionOrderDocumentId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionOrderDocumentId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductionOrderDocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.DateTime>>
            {
                // StartDate is a DateTime?, so it uses the Nullable_DateTime shape rather than the
                // DateTime shape used by CreatedAt at Position 27. These are two distinct shapes.
                // Swapping them would misreport whether null can occur for the property, and the
                // generic argument Nullable<DateTime> on this entry would no longer match its
                // PropertyType.
                Position = 3,
                Name = "StartDate",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_DateTime,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).StartDate,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).StartDate = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("StartDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // ProductId at Position 4 holds a key, while the Product entry at Position 16
                // holds the related object. They are separate entries with separate delegates.
                // Each setter here assigns only its own named property, so writing ProductId
                // through this shape leaves the Product property as it was, and the reverse also
                // holds.
                Position = 4,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // BOMId follows the same Guid? pattern and pairs by name with the BOM entry at
                // Position 17. Its setter stores whatever Guid? it receives, including null. No
                // check here ties the key to the BOM object, and nothing here reads the BOM
                // property when this value changes.
                Position = 5,
                Name = "BOMId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).BOMId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).BOMId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("BOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // ProductPackagingId pairs by name with the ProductPackaging entry at Position 18.
                // Like every Guid? key in this array, it resolves to the one Nullable_Guid member.
                // Property-type shapes are therefore shared per value type, not created per
                // property: the seven Guid? properties at Positions 0 to 14 all point at the same
                // member.
                Position = 6,
                Name = "ProductPackagingId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductPackagingId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductPackagingId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // NextProductPackagingId is the second key that refers to packaging. It has its
                // own Position, name and delegates, but its PropertyType is the same Nullable_Guid
                // member used by ProductPackagingId. Only the Name, the delegates and the
                // reflection lookup tell the two apart.
                Position = 7,
                Name = "NextProductPackagingId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).NextProductPackagingId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).NextProductPackagingId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("NextProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, decimal>
            {
                // PlannedQuantity is a decimal, so its PropertyType is the shared Decimal shape
                // and both non-nullable flags are set. For example, a setter call with 12.5m
                // assigns 12.5m to PlannedQuantity on the passed object, and the getter then reads
                // 12.5m back. No conversion happens in between, because the delegates are typed on
                // decimal throughout.
                Position = 8,
                Name = "PlannedQuantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Decimal,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).PlannedQuantity,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).PlannedQuantity = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("PlannedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, decimal>
            {
                // ReportedQuantity uses the same Decimal shape and flags as PlannedQuantity. The
                // receiver is passed to the setter by ref, as the setter delegate's signature
                // requires. Here it is only used to reach the property, and the lambda does not
                // replace the receiver itself.
                Position = 9,
                Name = "ReportedQuantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Decimal,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ReportedQuantity,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ReportedQuantity = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ReportedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, decimal>
            {
                // Quantity is the third decimal property in a row. All three share one Decimal
                // member, and they differ only in Name, Position, delegates and the property name
                // passed to GetProperty. If the property type changed to decimal?, the flags would
                // have to go and PropertyType would need a nullable shape.
                Position = 10,
                Name = "Quantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Decimal,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).Quantity,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).Quantity = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.DateTime>>
            {
                // BestBeforeDate repeats the DateTime? pattern of StartDate. Its PropertyType is
                // Nullable_DateTime, its reflection lookup asks for typeof(Nullable<DateTime>),
                // and no non-nullable flags are set. A null assigned through the setter is stored
                // as a Nullable<DateTime> with no value.
                Position = 11,
                Name = "BestBeforeDate",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_DateTime,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).BestBeforeDate,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).BestBeforeDate = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("BestBeforeDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, string>
            {
                // LanesStr is declared as string without a ?, so under enabled annotations both
                // non-nullable flags are set. This is where the flags follow the declared contract
                // rather than the runtime type: a string reference can still be null at runtime.
                // Consumers that honour IsGetterNonNullable may reject a null read from this
                // getter.
                Position = 12,
                Name = "LanesStr",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = String,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).LanesStr,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).LanesStr = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("LanesStr", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, string>
            {
                // ZonesStr shares the String shape and the non-nullable flags with LanesStr. The
                // reflection lookup uses typeof(string) with no annotation, because nullable
                // reference annotations do not change the runtime type. Declaring ZonesStr as
                // string? would leave the lookup the same but would mean dropping both flags.
                Position = 13,
                Name = "ZonesStr",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = String,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ZonesStr,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ZonesStr = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ZonesStr", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // ProductionStateId is the last of the Guid? keys. It pairs by name with the
                // ProductionState entry at Position 20. Like the others, it is writable, nullable
                // in both directions, and resolved by reflection only on demand.
                Position = 14,
                Name = "ProductionStateId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionStateId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionStateId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductionStateId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.Document?>
            {
                // ProductionOrderDocument is typed Document?, so its PropertyType is the Document
                // shape even though the property name differs from the type name. The GetProperty
                // call asks for typeof(Document) without the ?, because a nullable reference
                // annotation does not exist at runtime. No non-nullable flags are set, so null is
                // allowed.
                Position = 15,
                Name = "ProductionOrderDocument",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Document,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionOrderDocument,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionOrderDocument = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductionOrderDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Document), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.Product?>
            {
                // Product is a nullable reference to another entity. Its shape comes from the
                // provider's Product member, and the setter writes the reference it is given,
                // including null. The getter returns the stored reference itself rather than a
                // copy of the object.
                Position = 16,
                Name = "Product",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Product,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).Product,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).Product = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.BOM?>
            {
                // BOM follows the same nullable reference pattern, with the BOM member supplying
                // its type shape. The getter and setter use the same name as the type, which is
                // why this entry reads BOM on both sides. A maintainer renaming either the
                // property or the type must update the Name, both delegates and the GetProperty
                // string.
                Position = 17,
                Name = "BOM",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = BOM,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).BOM,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).BOM = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("BOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.BOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.ProductPackaging?>
            {
                // ProductPackaging uses the ProductPackaging shape. NextProductPackaging at
                // Position 19 uses the same shape, so two properties in this array resolve to one
                // type shape. Telling them apart relies on Name, Position and the delegates, never
                // on PropertyType.
                Position = 18,
                Name = "ProductPackaging",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = ProductPackaging,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductPackaging,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductPackaging = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.ProductPackaging?>
            {
                // NextProductPackaging differs from ProductPackaging only in name, position and
                // the property its delegates touch. Its GetProperty lookup also asks for
                // typeof(ProductPackaging), so the return type alone cannot distinguish the two
                // properties. The name string is what selects the right one.
                Position = 19,
                Name = "NextProductPackaging",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = ProductPackaging,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).NextProductPackaging,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).NextProductPackaging = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("NextProductPackaging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.ProductionState?>
            {
                // ProductionState is a nullable reference typed by the ProductionState shape. Its
                // key sits at Position 14, and the two are handled by independent delegates that
                // never read each other.
                Position = 20,
                Name = "ProductionState",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = ProductionState,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionState,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionState = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductionState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductionState), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::Shared.Common.Entities.ProductionRun?>
            {
                // ProductionRun is a nullable reference to a ProductionRun, typed through that
                // member of the provider. As with every reference entry here, the setter stores
                // the given object reference directly and does not create or copy anything.
                Position = 21,
                Name = "ProductionRun",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = ProductionRun,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionRun,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionRun = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductionRun", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductionRun), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch>?>
            {
                // ProductionRunProductBatches is a nullable List of ProductionRunProductBatch,
                // typed by the List_ProductionRunProductBatch collection shape. The setter
                // replaces the whole list reference rather than adding items. Assigning null
                // through it clears the reference, and the getter returns the same list instance
                // the object holds.
                Position = 22,
                Name = "ProductionRunProductBatches",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = List_ProductionRunProductBatch,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionRunProductBatches,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).ProductionRunProductBatches = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("ProductionRunProductBatches", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, int>
            {
                // StateSortOrder has a getter but no Setter, IsSetterPublic or
                // IsSetterNonNullable, so consumers of this shape see a read-only int that cannot
                // be written back. It is the only entry in this array with an AttributeFactory,
                // which points at __AttributeFactory_ProductionRunProduct_StateSortOrder to supply
                // attribute information for this property. Adding a setter here would also mean
                // adding the setter flags.
                Position = 23,
                Name = "StateSortOrder",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Int32,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).StateSortOrder,
                AttributeFactory = __AttributeFactory_ProductionRunProduct_StateSortOrder,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetProperty("StateSortOrder", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // From Id through IsDeleted, Positions 24 to 29, the MemberInfoFactory looks the
                // property up on BaseDbEntity instead of on ProductionRunProduct. The getter and
                // setter still cast to ProductionRunProduct and access the member through it. The
                // returned PropertyInfo therefore comes from the base type's lookup, while reads
                // and writes go through the entity itself.
                Position = 24,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).Id,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).Id = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // CreatedByUserId is a Guid? resolved through BaseDbEntity, like Id. It has no
                // non-nullable flags, so an object with no recorded user can hold null here and a
                // setter call with null is accepted.
                Position = 25,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).CreatedByUserId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).CreatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.Nullable<global::System.Guid>>
            {
                // UpdatedByUserId mirrors CreatedByUserId. It is the same Guid? type, uses the
                // same Nullable_Guid shape, and is looked up on BaseDbEntity in the same way. Only
                // the name and the Position differ.
                Position = 26,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Nullable_Guid,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).UpdatedByUserId,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).UpdatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.DateTime>
            {
                // CreatedAt is a non-nullable DateTime, so it uses the DateTime shape and sets
                // both non-nullable flags, unlike StartDate and BestBeforeDate. The GetProperty
                // call asks BaseDbEntity for a property of exactly typeof(DateTime). A DateTime?
                // with the same name would not match, and the call would return null.
                Position = 27,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = DateTime,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).CreatedAt,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).CreatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, global::System.DateTime>
            {
                // UpdatedAt has the same type, shape and flags as CreatedAt. Both are writable
                // through their setters, so this shape applies no rule that keeps UpdatedAt from
                // being set earlier than CreatedAt.
                Position = 28,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = DateTime,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).UpdatedAt,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).UpdatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProduct, bool>
            {
                // IsDeleted is a bool typed by the Boolean shape, with both non-nullable flags
                // set. It is the last entry, so Position 29 makes the array length 30. A property
                // added after it would take Position 30, keeping each Position equal to its array
                // index.
                Position = 29,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct,
                PropertyType = Boolean,
                Getter = static __this => ((global::Shared.Common.Entities.ProductionRunProduct)__this).IsDeleted,
                Setter = static (ref __this, value) => ((global::Shared.Common.Entities.ProductionRunProduct)__this).IsDeleted = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };
    }
}
#nullable restore
#pragma warning restore CA1003
#pragma warning restore CA1304
#pragma warning restore CA1309
#pragma warning restore CS0162
#pragma warning restore CS0219
#pragma warning restore IDE0028
#pragma warning restore IDE0060
