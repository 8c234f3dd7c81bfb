/*
 * Builds the property metadata that this PolyType source-generated provider reports for
 * ProductionBatch: twenty-seven shapes, one per property, each holding its ordinal, name, owning
 * type shape, value type shape, typed getter and setter delegates, and a factory that finds the
 * reflected PropertyInfo only when asked. Every shape points back at the provider's
 * ProductionBatch member as DeclaringType. Shapes of the same value type share one value-shape
 * member, such as Nullable_Guid, DateTime, String or Boolean. The method keeps no state, so each
 * call allocates new shapes and a new array. The array order matches Position 0 through 26, and
 * the six members looked up on BaseDbEntity come last.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Creates all twenty-seven shapes as locals and only then packs them into the array, so no
        /// caller ever sees a half-initialised shape. No shape refers to another, so the order of
        /// creation has only one rule to keep: each local's Position must equal the index it gets
        /// in the returned array.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionBatch()
        {
            // The value type is Guid?, which is Nullable<Guid>. The getter therefore returns null
            // when no value is stored, and the setter accepts null. That is why this shape, unlike
            // the DateTime, long, bool and string shapes, sets neither non-nullable flag.
            var seriesIdShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Guid?>
            {
                // Position is the zero-based ordinal of this property within the returned array,
                // so SeriesId at 0 is element 0. The getter and setter are static lambdas that
                // capture nothing, so each is one reusable delegate rather than a new closure.
                // They take the instance by ref, so the same signature would serve a struct
                // without copying it. MemberInfoFactory runs its reflection lookup only when
                // something asks for the PropertyInfo, not when the shape is built.
                Position = 0,
                Name = "SeriesId",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.SeriesId,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Guid? value) => obj.SeriesId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("SeriesId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // ProductionRunId follows the same pattern as SeriesId: the same Nullable_Guid value
            // shape, no nullability flags, and Position 1 because it is the second element
            // returned.
            var productionRunIdShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Guid?>
            {
                // The GetProperty overload in MemberInfoFactory matches the name, the return type
                // typeof(Guid?), and an empty index-parameter list (Type.EmptyTypes). It therefore
                // binds only a non-indexed property whose type is exactly Nullable<Guid>. If the
                // property's type differed, the lookup would return null, and the trailing ! only
                // silences the compiler's warning without checking anything at run time.
                Position = 1,
                Name = "ProductionRunId",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.ProductionRunId,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Guid? value) => obj.ProductionRunId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("ProductionRunId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // ProductionDate is a non-nullable DateTime, so both non-nullable flags are set.
            // Unlike EndDateTime below, it cannot represent "no date" with null: a batch whose
            // date was never assigned yields default(DateTime), which equals DateTime.MinValue.
            var productionDateShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
            {
                // BindingFlags includes both Public and NonPublic, so the reflection lookup still
                // finds the property if an accessor's visibility changes. IsGetterPublic and
                // IsSetterPublic separately record that both accessors are public, so these two
                // flags must match the entity.
                Position = 2,
                Name = "ProductionDate",
                DeclaringType = ProductionBatch,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.ProductionDate,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime value) => obj.ProductionDate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("ProductionDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // The long property uses the provider's Int64 shape, and the lookup uses typeof(long),
            // which is the same Type as System.Int64. As a non-nullable value type it carries both
            // non-nullable flags.
            var lotSequenceNumberShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, long>
            {
                // Position 3 keeps LotSequenceNumber in the fourth slot of the returned array.
                // Moving this local in the array without changing Position, or the reverse, would
                // make Position disagree with the array index.
                Position = 3,
                Name = "LotSequenceNumber",
                DeclaringType = ProductionBatch,
                PropertyType = Int64,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.LotSequenceNumber,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, long value) => obj.LotSequenceNumber = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("LotSequenceNumber", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(long), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // string is a reference type, yet both non-nullable flags are set. They come from the
            // property's nullable annotation, not from its runtime type, so the shape reports
            // BatchCode as declared not-null. The setter delegate adds no null check of its own
            // and passes on whatever value it receives.
            var batchCodeShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, string>
            {
                // A string property resolves to typeof(string) whether or not it is annotated
                // nullable. The recorded nullability therefore lives only in the two flags, never
                // in what MemberInfoFactory returns.
                Position = 4,
                Name = "BatchCode",
                DeclaringType = ProductionBatch,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.BatchCode,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, string value) => obj.BatchCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("BatchCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // TradeLotCode shares the provider's String value shape with BatchCode and
            // EggProducerCode, and it carries the same not-null flags. Three properties thus point
            // at one string shape instance.
            var tradeLotCodeShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, string>
            {
                // Position 5 places TradeLotCode directly after BatchCode, the same order as the
                // returned array.
                Position = 5,
                Name = "TradeLotCode",
                DeclaringType = ProductionBatch,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.TradeLotCode,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, string value) => obj.TradeLotCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("TradeLotCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // StartDateTime is a non-nullable DateTime, while its partner EndDateTime at Position
            // 7 is nullable. The two use different value shapes: DateTime here and
            // Nullable_DateTime there.
            var startDateTimeShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
            {
                // The getter reads StartDateTime straight off the instance. A DateTime is a value
                // type, so the getter returns a copy of it, and changing that copy does not alter
                // the batch.
                Position = 6,
                Name = "StartDateTime",
                DeclaringType = ProductionBatch,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.StartDateTime,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime value) => obj.StartDateTime = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("StartDateTime", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // EndDateTime is DateTime?, so it uses the Nullable_DateTime value shape and sets
            // neither non-nullable flag. A null end time reads back as null rather than
            // DateTime.MinValue.
            var endDateTimeShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime?>
            {
                // The reflection lookup here asks for typeof(DateTime?), which is
                // Nullable<DateTime>. A property declared as a plain DateTime would not match, and
                // the factory would yield null.
                Position = 7,
                Name = "EndDateTime",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.EndDateTime,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime? value) => obj.EndDateTime = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("EndDateTime", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // PackingCenterLocationId and the PackingCenterLocation navigation shape at Position
            // 19 are separate entries. A consumer walking all shapes sees the id and the object
            // independently, and nothing in this method keeps the two consistent.
            var packingCenterLocationIdShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Guid?>
            {
                // Position 8 sits between the nullable EndDateTime and EggProductionSystemId. All
                // three leave the nullability flags unset because their value types are
                // Nullable<T>.
                Position = 8,
                Name = "PackingCenterLocationId",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.PackingCenterLocationId,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Guid? value) => obj.PackingCenterLocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("PackingCenterLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // EggProductionSystemId is the nullable Guid counterpart of the EggProductionSystem
            // shape at Position 20. As with the location pair, each is read and written through
            // its own delegates.
            var eggProductionSystemIdShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Guid?>
            {
                // The setter assigns the Guid? as given, so passing null clears the id on the
                // batch itself. The EggProductionSystem object held at Position 20 is not touched.
                Position = 9,
                Name = "EggProductionSystemId",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.EggProductionSystemId,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Guid? value) => obj.EggProductionSystemId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // EggProducerCode is a string annotated not-null, so it sets both flags like
            // BatchCode. It reuses the shared String value shape.
            var eggProducerCodeShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, string>
            {
                // Position 10 is the eleventh element of the returned array. The nullable LayDate
                // and BestBeforeDate follow it at 11 and 12.
                Position = 10,
                Name = "EggProducerCode",
                DeclaringType = ProductionBatch,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.EggProducerCode,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, string value) => obj.EggProducerCode = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // LayDate is DateTime? and shares the Nullable_DateTime shape with EndDateTime and
            // BestBeforeDate. Null stands for an unset date, so no non-nullable flag is set.
            var layDateShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime?>
            {
                // The lookup uses typeof(DateTime?). A nullable value type has a real runtime
                // Type, so the nullability is visible in the reflected PropertyInfo itself and not
                // only in the flags.
                Position = 11,
                Name = "LayDate",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.LayDate,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime? value) => obj.LayDate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("LayDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // BestBeforeDate follows the same nullable-date pattern as LayDate. Its getter returns
            // null rather than a default date when nothing is stored.
            var bestBeforeDateShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime?>
            {
                // Position 12 is the last of the three nullable dates, before the four bool flags
                // at Positions 13 to 16.
                Position = 12,
                Name = "BestBeforeDate",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.BestBeforeDate,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime? value) => obj.BestBeforeDate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("BestBeforeDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // FinishedGoodsConfirmed is a bool, so it uses the shared Boolean shape and sets both
            // non-nullable flags. A batch that never set it reads false, the default for bool.
            var finishedGoodsConfirmedShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
            {
                // The getter and setter read and write the field only; nothing here ties
                // FinishedGoodsConfirmed to IsAwaitingConfirmation at Position 16. Writing one
                // through its setter leaves the other unchanged.
                Position = 13,
                Name = "FinishedGoodsConfirmed",
                DeclaringType = ProductionBatch,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.FinishedGoodsConfirmed,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.FinishedGoodsConfirmed = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("FinishedGoodsConfirmed", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // ByproductsConfirmed is the second of the four bool shapes, all of which share one
            // Boolean value shape and both non-nullable flags.
            var byproductsConfirmedShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
            {
                // Position 14 fixes ByproductsConfirmed between FinishedGoodsConfirmed and
                // WasteConfirmed, the same order they take in the returned array.
                Position = 14,
                Name = "ByproductsConfirmed",
                DeclaringType = ProductionBatch,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.ByproductsConfirmed,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.ByproductsConfirmed = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("ByproductsConfirmed", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // WasteConfirmed is another non-nullable bool. The lookup uses typeof(bool), which is
            // System.Boolean, the type the Boolean value shape describes.
            var wasteConfirmedShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
            {
                // Position 15 is the third of the confirmation flags. Any property added here
                // would need the later Positions, up to 26, shifted by one.
                Position = 15,
                Name = "WasteConfirmed",
                DeclaringType = ProductionBatch,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.WasteConfirmed,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.WasteConfirmed = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("WasteConfirmed", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // IsAwaitingConfirmation is the last bool flag before the navigation properties. It is
            // a plain stored value here, not computed from the three confirmation flags above it.
            var isAwaitingConfirmationShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
            {
                // Both accessors are public and both non-nullable flags are set, matching the
                // other bool shapes.
                Position = 16,
                Name = "IsAwaitingConfirmation",
                DeclaringType = ProductionBatch,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.IsAwaitingConfirmation,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.IsAwaitingConfirmation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("IsAwaitingConfirmation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // Series? is a nullable reference annotation, which has no runtime form.
            // MemberInfoFactory therefore looks up typeof(Series), while the Guid? shapes look up
            // typeof(Nullable<Guid>). Because the property is annotated nullable, neither
            // non-nullable flag is set.
            var seriesShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.Series?>
            {
                // PropertyType points at the provider's Series member rather than a primitive
                // shape. A consumer walking this property therefore continues into the Series
                // entity's own shape, nesting one entity inside another.
                Position = 17,
                Name = "Series",
                DeclaringType = ProductionBatch,
                PropertyType = Series,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.Series,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::Shared.Common.Entities.Series? value) => obj.Series = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("Series", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Series), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // ProductionRun is a nullable navigation property whose value shape is the provider's
            // ProductionRun member. It pairs with the ProductionRunId Guid at Position 1.
            var productionRunShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.ProductionRun?>
            {
                // The lookup uses typeof(ProductionRun) without a ?, because typeof cannot name a
                // nullable reference annotation. Only the missing flags carry the fact that null
                // is allowed.
                Position = 18,
                Name = "ProductionRun",
                DeclaringType = ProductionBatch,
                PropertyType = ProductionRun,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.ProductionRun,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::Shared.Common.Entities.ProductionRun? value) => obj.ProductionRun = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("ProductionRun", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductionRun), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // The property is named PackingCenterLocation, but its type is Location, so
            // PropertyType refers to the provider's Location member. Name and type shape are
            // matched separately.
            var packingCenterLocationShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.Location?>
            {
                // Position 19 keeps this object shape apart from PackingCenterLocationId at
                // Position 8, because the shapes are ordered by their Position values rather than
                // grouped by meaning.
                Position = 19,
                Name = "PackingCenterLocation",
                DeclaringType = ProductionBatch,
                PropertyType = Location,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.PackingCenterLocation,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::Shared.Common.Entities.Location? value) => obj.PackingCenterLocation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("PackingCenterLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // EggProductionSystem is the last property looked up on ProductionBatch itself. It is
            // nullable, and its value shape is the provider's EggProductionSystem member.
            var eggProductionSystemShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.EggProductionSystem?>
            {
                // Position 20 ends the run of properties that MemberInfoFactory finds on
                // ProductionBatch. Positions 21 to 26 are looked up on BaseDbEntity.
                Position = 20,
                Name = "EggProductionSystem",
                DeclaringType = ProductionBatch,
                PropertyType = EggProductionSystem,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.EggProductionSystem,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::Shared.Common.Entities.EggProductionSystem? value) => obj.EggProductionSystem = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggProductionSystem), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // Id is reached through a ProductionBatch instance, and DeclaringType stays the
            // ProductionBatch shape. MemberInfoFactory, however, reflects on BaseDbEntity, so the
            // PropertyInfo it returns reports BaseDbEntity as its declaring type.
            var idShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Guid?>
            {
                // Id is Guid?, so an entity can report no id at all. Its getter returns null in
                // that case, and no non-nullable flag is set.
                Position = 21,
                Name = "Id",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Guid? value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // CreatedByUserId, like Id, is a nullable Guid found on BaseDbEntity. Both share the
            // Nullable_Guid value shape with the foreign-key ids above.
            var createdByUserIdShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Guid?>
            {
                // The reflection lookup targets BaseDbEntity, while the getter's parameter is
                // ProductionBatch. The delegate therefore compiles only while ProductionBatch
                // exposes this member.
                Position = 22,
                Name = "CreatedByUserId",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // UpdatedByUserId mirrors CreatedByUserId: a nullable Guid on BaseDbEntity with no
            // non-nullable flags.
            var updatedByUserIdShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Guid?>
            {
                // Position 23 sits between the two user ids and the two non-nullable timestamps
                // that follow.
                Position = 23,
                Name = "UpdatedByUserId",
                DeclaringType = ProductionBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };

            // CreatedAt is a non-nullable DateTime on BaseDbEntity and sets both flags. An entity
            // whose CreatedAt was never assigned reads DateTime.MinValue, not null.
            var createdAtShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
            {
                // The setter writes any DateTime it receives. Nothing in this delegate enforces an
                // order between CreatedAt and UpdatedAt.
                Position = 24,
                Name = "CreatedAt",
                DeclaringType = ProductionBatch,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // UpdatedAt pairs with CreatedAt and shares the same DateTime value shape. Both
            // non-nullable flags are set.
            var updatedAtShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
            {
                // Position 25 is the next-to-last slot; only IsDeleted at 26 follows it.
                Position = 25,
                Name = "UpdatedAt",
                DeclaringType = ProductionBatch,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // IsDeleted is a bool on BaseDbEntity with the Boolean shape and both flags. Here it
            // is an ordinary readable and writable property whose setter simply stores the value.
            var isDeletedShape = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
            {
                // Position 26 is the highest ordinal and the last array element, so the array
                // length is 27.
                Position = 26,
                Name = "IsDeleted",
                DeclaringType = ProductionBatch,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };

            // The collection expression creates the IPropertyShape[] in the same order as the
            // Position values, 0 to 26. Keeping the two orders the same lets a consumer index this
            // array by Position.
            return [
                seriesIdShape,
                productionRunIdShape,
                productionDateShape,
                lotSequenceNumberShape,
                batchCodeShape,
                tradeLotCodeShape,
                startDateTimeShape,
                endDateTimeShape,
                packingCenterLocationIdShape,
                eggProductionSystemIdShape,
                eggProducerCodeShape,
                layDateShape,
                bestBeforeDateShape,
                finishedGoodsConfirmedShape,
                byproductsConfirmedShape,
                wasteConfirmedShape,
                isAwaitingConfirmationShape,
                seriesShape,
                productionRunShape,
                packingCenterLocationShape,
                eggProductionSystemShape,
                idShape,
                createdByUserIdShape,
                updatedByUserIdShape,
                createdAtShape,
                updatedAtShape,
                isDeletedShape,
            ];
        }
    }
}
