/*
 * Describes two types to the PolyType shape model: BOMLine from Shared.Common.Entities and the
 * BomPatch record nested in JalmeRelPackagingPrintSettingsUpdateRequest. For each type it lists
 * property shapes, numbered by Position. Each carries static getter and setter lambdas and a
 * reflection lookup that runs only when asked for. Each type also gets a constructor shape saying
 * how an instance is made. BOMLine is built with its parameterless constructor and then filled
 * through setters, while BomPatch has getters only and is built in one call from a three-field
 * argument tuple. The BomPatch type shape is cached in a field the first time it is read and
 * points back to this provider, whose other shape members supply the DeclaringType and
 * PropertyType values.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using System.Reflection;
    using PolyType.Utilities;
    using Shared.Common.Entities;
    using Shared.Interfaces;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the thirteen property shapes of BOMLine, Positions 0 through 12 in array order,
        /// so index i holds the entry with Position i. Each getter and setter takes the instance by
        /// ref and is static, so the lambdas capture nothing and one delegate serves every BOMLine.
        /// A new array and new shape objects are created on every call.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_BOMLine()
        {
            // The collection expression targets the IPropertyShape[] return type, so each
            // differently typed SourceGenPropertyShape is stored through that interface.
            return [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::System.Guid?>
                {
                    // BOMId is Guid?, so null is a legal value both ways; that is why this entry,
                    // unlike the int and decimal ones, sets neither IsGetterNonNullable nor
                    // IsSetterNonNullable. MemberInfoFactory resolves the PropertyInfo only when
                    // invoked, matching on the name, the property type Guid? and an empty
                    // index-parameter list.
                    Position = 0,
                    Name = "BOMId",
                    DeclaringType = BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.BOMId,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.BOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOMLine).GetProperty("BOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, int>
                {
                    // LineNumber is a plain int, so both non-nullable flags are set: the getter
                    // cannot yield null and the setter cannot accept it. Example: for a BOMLine
                    // whose LineNumber is 3, Getter returns 3, and calling Setter with 5 writes 5
                    // straight into obj.LineNumber.
                    Position = 1,
                    Name = "LineNumber",
                    DeclaringType = BOMLine,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.LineNumber,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, int value) => obj.LineNumber = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOMLine).GetProperty("LineNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::System.Guid?>
                {
                    // ProductId, like BOMId and UOMId, is Guid? and carries no non-nullable flags.
                    // Its reflection lookup passes typeof(Guid?), so a property of the same name
                    // but a different type would not match, and GetProperty would return null.
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.ProductId,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOMLine).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, decimal>
                {
                    // ProductQuantity is decimal and has both non-nullable flags. PropertyType
                    // points at the provider's Decimal shape, which matches the generic argument
                    // decimal used by the getter and setter signatures.
                    Position = 3,
                    Name = "ProductQuantity",
                    DeclaringType = BOMLine,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.ProductQuantity,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, decimal value) => obj.ProductQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOMLine).GetProperty("ProductQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::System.Guid?>
                {
                    // UOMId mirrors ProductId: Guid?, with a public getter and setter, nullable
                    // both ways. Position 4 places it right after ProductQuantity, and the Product
                    // and UOM reference entries follow at 5 and 6.
                    Position = 4,
                    Name = "UOMId",
                    DeclaringType = BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.UOMId,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOMLine).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::Shared.Common.Entities.Product>
                {
                    // The reflection lookup types Product as a plain Product, yet the setter
                    // accepts Product? and assigns with the null-forgiving operator. That operator
                    // only silences the nullable warning; a null passed in is stored as null. No
                    // non-nullable flags are set here, so the getter is not declared to exclude
                    // null.
                    Position = 5,
                    Name = "Product",
                    DeclaringType = BOMLine,
                    PropertyType = Product,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.Product,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::Shared.Common.Entities.Product? value) => obj.Product = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOMLine).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::Shared.Common.Entities.UOM>
                {
                    // UOM follows the same pattern as Product: a reference-typed property written
                    // from a nullable setter parameter through value!, with no non-nullable flags.
                    // Getter returns whatever obj.UOM holds, including null.
                    Position = 6,
                    Name = "UOM",
                    DeclaringType = BOMLine,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.UOM,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::Shared.Common.Entities.UOM? value) => obj.UOM = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BOMLine).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::System.Guid?>
                {
                    // From Id onward, MemberInfoFactory looks the property up on BaseDbEntity
                    // instead of BOMLine, while Getter and Setter still act on the BOMLine
                    // instance. Id itself is Guid? and has no non-nullable flags.
                    Position = 7,
                    Name = "Id",
                    DeclaringType = BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::System.Guid?>
                {
                    // CreatedByUserId is a Guid? found through BaseDbEntity. A null is read and
                    // written unchanged by the getter and setter.
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::System.Guid?>
                {
                    // Same shape as CreatedByUserId at Position 8; only the name differs, in the
                    // getter, the setter and the reflection string. All three have to change
                    // together if the property is renamed, or the lookup will no longer find it.
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::System.DateTime>
                {
                    // CreatedAt is a DateTime value type, so both non-nullable flags are set and
                    // the getter always yields a DateTime, never null. Its PropertyInfo is looked
                    // up on BaseDbEntity with typeof(DateTime).
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = BOMLine,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, global::System.DateTime>
                {
                    // UpdatedAt mirrors CreatedAt at the next Position: it is looked up on
                    // BaseDbEntity with typeof(DateTime) and marked non-nullable in both
                    // directions.
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = BOMLine,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.BOMLine, bool>
                {
                    // IsDeleted is the last entry, at Position 12. Its bool type gives it both
                    // non-nullable flags and the provider's Boolean shape as PropertyType. An
                    // entry appended after it would take Position 13 to continue the sequence.
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = BOMLine,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.BOMLine obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.BOMLine obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }
        /// <summary>
        /// Supplies the BOMLine constructor shape. EmptyArgumentState means no constructor
        /// arguments are gathered: instances come from the parameterless constructor, and the
        /// thirteen properties above are written afterwards through their setters.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_BOMLine()
        {
            // DefaultConstructor simply calls new BOMLine(). MethodBaseFactory finds that same
            // parameterless constructor by passing Type.EmptyTypes as the parameter list,
            // searching public and non-public instance constructors, and IsPublic reports it as
            // public.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.BOMLine, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DeclaringType ties this constructor shape to the same BOMLine type shape that
                // every property shape above names as its DeclaringType.
                DeclaringType = BOMLine,
                DefaultConstructor = static () => new global::Shared.Common.Entities.BOMLine(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.BOMLine).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        /// <summary>
        /// Lazily creates the BomPatch type shape. If __BomPatch already holds a shape, the ??
        /// returns it without building anything. Otherwise __Create_BomPatch runs first, and its
        /// result goes to __Init_Singleton together with the field by ref, so the helper can store
        /// it there for later reads.
        /// </summary>
        public global::PolyType.ITypeShape<JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> BomPatch => __BomPatch ?? this.__Init_Singleton(ref __BomPatch, __Create_BomPatch());
        /// <summary>
        /// Creates the object type shape for BomPatch; the BomPatch property above calls it only
        /// while the cached field is null. IsRecordType is true, and Provider = this lets the shape
        /// resolve related shapes through this provider.
        /// </summary>
        private global::PolyType.ITypeShape<JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> __Create_BomPatch() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>
        {
            // Both factories are method groups converted to delegates. The property and
            // constructor shapes are therefore not built here, only when whoever holds this shape
            // invokes them.
            PropertiesFactory = __CreateProperties_BomPatch,
            ConstructorFactory = __CreateConstructor_BomPatch,
            IsRecordType = true,
            Provider = this,
        };
        /// <summary>
        /// Lists the three properties of BomPatch. Each has only a Getter and IsGetterPublic, with
        /// no Setter, so values cannot be written back through these shapes; they reach a BomPatch
        /// only through the constructor shape below.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_BomPatch()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::System.Guid>
                {
                    // BomId is a non-nullable Guid here, unlike the Guid? ids of BOMLine, so
                    // IsGetterNonNullable is set. Guid.Empty is a possible value, but null is not.
                    Position = 0,
                    Name = "BomId",
                    DeclaringType = BomPatch,
                    PropertyType = Guid,
                    Getter = static (ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch obj) => obj.BomId,
                    MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("BomId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::System.String>
                {
                    // JalmeRelPackagingTemplateCode is a string marked IsGetterNonNullable,
                    // recording a non-nullable annotation. The reflection lookup matches it by
                    // name and typeof(String).
                    Position = 1,
                    Name = "JalmeRelPackagingTemplateCode",
                    DeclaringType = BomPatch,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch obj) => obj.JalmeRelPackagingTemplateCode,
                    MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("JalmeRelPackagingTemplateCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, bool>
                {
                    // JalmeRelUseAltPackingCenterCode is a bool at Position 2, the last of the
                    // three, and its position matches the third element of the constructor's
                    // argument tuple.
                    Position = 2,
                    Name = "JalmeRelUseAltPackingCenterCode",
                    DeclaringType = BomPatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch obj) => obj.JalmeRelUseAltPackingCenterCode,
                    MemberInfoFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("JalmeRelUseAltPackingCenterCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
        }
        /// <summary>
        /// Builds BomPatch through its three-parameter constructor rather than a default one.
        /// Arguments are first collected into a SmallArgumentState whose Arguments field is a named
        /// tuple of BomId, JalmeRelPackagingTemplateCode and JalmeRelUseAltPackingCenterCode, in
        /// the same order as the property Positions 0 to 2.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_BomPatch()
        {
            // The generic argument fixes the tuple layout, and each name in it must match the
            // field read by ParameterizedConstructor below. Renaming or reordering a field means
            // changing both places together.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid BomId, global::System.String JalmeRelPackagingTemplateCode, global::System.Boolean JalmeRelUseAltPackingCenterCode)>>
            {
                // ArgumentStateConstructor starts each state from a default tuple, which is
                // Guid.Empty, null and false, passing 3, the number of tuple fields, together with
                // 7ul. ParameterizedConstructor then reads the filled tuple by name and calls the
                // constructor with named arguments. Example: a state holding BomId g, template
                // code "A" and true yields new BomPatch(g, "A", true). A field never filled keeps
                // its default, so BomId would be Guid.Empty and the string null.
                DeclaringType = BomPatch,
                ParametersFactory = __CreateConstructorParameters_BomPatch,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid BomId, global::System.String JalmeRelPackagingTemplateCode, global::System.Boolean JalmeRelUseAltPackingCenterCode)>(default, 3, 7ul),
                ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid BomId, global::System.String JalmeRelPackagingTemplateCode, global::System.Boolean JalmeRelUseAltPackingCenterCode)> state) => new global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch(BomId: state.Arguments.BomId, JalmeRelPackagingTemplateCode: state.Arguments.JalmeRelPackagingTemplateCode, JalmeRelUseAltPackingCenterCode: state.Arguments.JalmeRelUseAltPackingCenterCode),
                IsPublic = true,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            };
        }
    }
}
