/*
 * Builds the property shapes that describe a ProductionBatch to PolyType's source-model shape
 * provider. One method creates one SourceGenPropertyShape per property. Each entry pairs the
 * property's position and name with a type shape taken from the same provider, typed get and set
 * delegates, a deferred reflection lookup, and flags for access and nullability. Every entry names
 * ProductionBatch as its declaring shape and reads shared type-shape members such as
 * Nullable_Guid, DateTime or String while the array is built. The last six entries find their
 * PropertyInfo through BaseDbEntity instead of ProductionBatch.
 */
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array each time it is called, so callers that want to reuse one array must
        /// cache it themselves. The array holds 27 entries, at positions 0 to 26. The method reads
        /// ProductionBatch and the shared type-shape members of this provider, such as
        /// Nullable_Guid, DateTime, Int64, String, Boolean, Series, ProductionRun, Location and
        /// EggProductionSystem. Those members must be usable when the method runs, because each
        /// initializer stores their current value.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionBatch()
        {

            // Entries are listed in the same order as their Position values. In every entry,
            // Position equals the array index, from 0 through 26. If an entry is inserted or
            // removed, the positions after it must be renumbered to keep that match. Otherwise a
            // consumer that orders or indexes members by Position would see a gap or a duplicate.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                {
                    // SeriesId is a Guid? property. Its shape omits the non-nullable flags, so a
                    // null getter result or a null value passed to the setter is within what the
                    // shape declares. The getter and setter are static lambdas, so they capture
                    // nothing and need no per-call closure. Both take the instance by ref, which
                    // lets one delegate signature serve both value and reference declaring types.
                    Position = 0,
                    Name = "SeriesId",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.SeriesId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.SeriesId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("SeriesId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                {
                    // ProductionRunId follows the same pattern as SeriesId: a nullable Guid that
                    // reuses the shared Nullable_Guid shape. Several entries point at that one
                    // Nullable_Guid member, so a change to it affects SeriesId, ProductionRunId,
                    // PackingCenterLocationId, EggProductionSystemId, Id, CreatedByUserId and
                    // UpdatedByUserId together.
                    Position = 1,
                    Name = "ProductionRunId",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.ProductionRunId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.ProductionRunId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("ProductionRunId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
                {
                    // ProductionDate is a plain DateTime value, so both IsGetterNonNullable and
                    // IsSetterNonNullable are set. The MemberInfoFactory runs only when invoked.
                    // When it runs, GetProperty matches the name, the return type typeof(DateTime)
                    // and an empty index-parameter list, using public, non-public and instance
                    // binding. If the property's type changes without this entry changing, the
                    // lookup returns null rather than a PropertyInfo.
                    Position = 2,
                    Name = "ProductionDate",
                    DeclaringType = ProductionBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.ProductionDate,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime value) => obj.ProductionDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("ProductionDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, long>
                {
                    // LotSequenceNumber is read and written as a long through the shared Int64
                    // shape. As a worked case, a consumer handling position 3 calls Getter(ref
                    // batch) and receives the 64-bit value directly, with no boxing. Calling
                    // Setter(ref batch, 42L) assigns 42 to batch.LotSequenceNumber.
                    Position = 3,
                    Name = "LotSequenceNumber",
                    DeclaringType = ProductionBatch,
                    PropertyType = Int64,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.LotSequenceNumber,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, long value) => obj.LotSequenceNumber = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("LotSequenceNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(long), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, string>
                {
                    // BatchCode is a string whose shape carries both non-nullable flags. Unlike
                    // the nullable Guid and entity-typed entries, this marks both the getter
                    // result and the setter input as non-null. A null found here would contradict
                    // what the shape declares.
                    Position = 4,
                    Name = "BatchCode",
                    DeclaringType = ProductionBatch,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.BatchCode,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, string value) => obj.BatchCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("BatchCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, string>
                {
                    // TradeLotCode mirrors BatchCode: a non-nullable string that shares the String
                    // shape. Its reflection lookup passes typeof(string) as the expected return
                    // type, so it only matches a non-indexed property of exactly that type.
                    Position = 5,
                    Name = "TradeLotCode",
                    DeclaringType = ProductionBatch,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.TradeLotCode,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, string value) => obj.TradeLotCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("TradeLotCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
                {
                    // StartDateTime uses the non-nullable DateTime shape. EndDateTime, the next
                    // entry, uses Nullable_DateTime instead. A batch must always carry a start
                    // value, while its end value may be absent.
                    Position = 6,
                    Name = "StartDateTime",
                    DeclaringType = ProductionBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.StartDateTime,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime value) => obj.StartDateTime = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("StartDateTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.DateTime>>
                {
                    // EndDateTime is a DateTime? value, so no non-nullable flags are set and it
                    // uses the separate Nullable_DateTime shape rather than DateTime. The Setter
                    // passes a null value straight through to obj.EndDateTime, which clears the
                    // property.
                    Position = 7,
                    Name = "EndDateTime",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.EndDateTime,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.DateTime> value) => obj.EndDateTime = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("EndDateTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                {
                    // PackingCenterLocationId is a nullable Guid key that sits alongside the
                    // PackingCenterLocation entity entry at position 19. The two entries have
                    // independent getters and setters, so writing one through its shape does not
                    // update the other.
                    Position = 8,
                    Name = "PackingCenterLocationId",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.PackingCenterLocationId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.PackingCenterLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("PackingCenterLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                {
                    // EggProductionSystemId is a nullable Guid paired in the same way with the
                    // EggProductionSystem entity entry at position 20. Each is read and written
                    // only through its own delegates.
                    Position = 9,
                    Name = "EggProductionSystemId",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.EggProductionSystemId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.EggProductionSystemId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, string>
                {
                    // EggProducerCode is a string marked non-nullable on both sides, like
                    // BatchCode and TradeLotCode. Its setter assigns the given string without
                    // checking it, so any guarantee against null rests on the caller honoring
                    // these flags.
                    Position = 10,
                    Name = "EggProducerCode",
                    DeclaringType = ProductionBatch,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.EggProducerCode,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, string value) => obj.EggProducerCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.DateTime>>
                {
                    // LayDate is an optional date stored as DateTime?. It shares the
                    // Nullable_DateTime shape with EndDateTime and BestBeforeDate.
                    Position = 11,
                    Name = "LayDate",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.LayDate,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.DateTime> value) => obj.LayDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("LayDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.DateTime>>
                {
                    // BestBeforeDate is another nullable DateTime. Its getter returns the
                    // Nullable<DateTime> as is, so a caller sees HasValue false when no date is
                    // set rather than a default DateTime.
                    Position = 12,
                    Name = "BestBeforeDate",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.BestBeforeDate,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.DateTime> value) => obj.BestBeforeDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("BestBeforeDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
                {
                    // FinishedGoodsConfirmed is a bool with both non-nullable flags, using the
                    // shared Boolean shape. The three confirmation flags that follow, and
                    // IsDeleted at position 26, use the same Boolean member.
                    Position = 13,
                    Name = "FinishedGoodsConfirmed",
                    DeclaringType = ProductionBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.FinishedGoodsConfirmed,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.FinishedGoodsConfirmed = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("FinishedGoodsConfirmed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
                {
                    // ByproductsConfirmed is handled identically to FinishedGoodsConfirmed: a bool
                    // read and written directly through static ref delegates.
                    Position = 14,
                    Name = "ByproductsConfirmed",
                    DeclaringType = ProductionBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.ByproductsConfirmed,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.ByproductsConfirmed = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("ByproductsConfirmed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
                {
                    // WasteConfirmed is the third confirmation flag. Its reflection lookup
                    // requires a non-indexed bool property with this exact name on
                    // ProductionBatch.
                    Position = 15,
                    Name = "WasteConfirmed",
                    DeclaringType = ProductionBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.WasteConfirmed,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.WasteConfirmed = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("WasteConfirmed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
                {
                    // IsAwaitingConfirmation is exposed with a public getter and setter like the
                    // other flags. Writing it through Setter assigns the property directly. Any
                    // relation it has to the three confirmation flags above is not enforced by
                    // this shape.
                    Position = 16,
                    Name = "IsAwaitingConfirmation",
                    DeclaringType = ProductionBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.IsAwaitingConfirmation,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.IsAwaitingConfirmation = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("IsAwaitingConfirmation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.Series>
                {
                    // Series is a reference to another entity type and uses the provider's Series
                    // shape. No non-nullable flags are set, so the shape allows this reference to
                    // be null. A traversal that follows it reaches the members described by the
                    // Series shape.
                    Position = 17,
                    Name = "Series",
                    DeclaringType = ProductionBatch,
                    PropertyType = Series,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.Series,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::Shared.Common.Entities.Series value) => obj.Series = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("Series", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Shared.Common.Entities.Series), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.ProductionRun>
                {
                    // ProductionRun is the entity reference that goes with ProductionRunId at
                    // position 1. It has the same nullable treatment as Series and its own
                    // ProductionRun type shape.
                    Position = 18,
                    Name = "ProductionRun",
                    DeclaringType = ProductionBatch,
                    PropertyType = ProductionRun,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.ProductionRun,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::Shared.Common.Entities.ProductionRun value) => obj.ProductionRun = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("ProductionRun", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Shared.Common.Entities.ProductionRun), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.Location>
                {
                    // PackingCenterLocation is typed as Location, so PropertyType is the shared
                    // Location shape rather than a shape named after the property. Its reflection
                    // lookup passes typeof(Location) as the expected return type.
                    Position = 19,
                    Name = "PackingCenterLocation",
                    DeclaringType = ProductionBatch,
                    PropertyType = Location,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.PackingCenterLocation,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::Shared.Common.Entities.Location value) => obj.PackingCenterLocation = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("PackingCenterLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::Shared.Common.Entities.EggProductionSystem>
                {
                    // EggProductionSystem is the entity reference that goes with
                    // EggProductionSystemId at position 9. It has no non-nullable flags, so its
                    // getter may return null.
                    Position = 20,
                    Name = "EggProductionSystem",
                    DeclaringType = ProductionBatch,
                    PropertyType = EggProductionSystem,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.EggProductionSystem,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::Shared.Common.Entities.EggProductionSystem value) => obj.EggProductionSystem = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Shared.Common.Entities.EggProductionSystem), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                {
                    // Id begins the six entries whose MemberInfoFactory looks the property up on
                    // BaseDbEntity rather than on ProductionBatch. Getter and Setter still take a
                    // ProductionBatch and access obj.Id through it. Renaming or retyping Id on
                    // BaseDbEntity makes this lookup return null.
                    Position = 21,
                    Name = "Id",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByUserId is a nullable Guid resolved through BaseDbEntity for
                    // reflection. Its DeclaringType is still ProductionBatch, so it is listed as a
                    // member of this shape like the properties declared on ProductionBatch itself.
                    Position = 22,
                    Name = "CreatedByUserId",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.Nullable<global::System.Guid>>
                {
                    // UpdatedByUserId matches CreatedByUserId: a nullable Guid, no non-nullable
                    // flags, and a reflection lookup on BaseDbEntity.
                    Position = 23,
                    Name = "UpdatedByUserId",
                    DeclaringType = ProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
                {
                    // CreatedAt is a non-nullable DateTime resolved on BaseDbEntity. It shares the
                    // DateTime shape with ProductionDate, StartDateTime and UpdatedAt.
                    Position = 24,
                    Name = "CreatedAt",
                    DeclaringType = ProductionBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, global::System.DateTime>
                {
                    // UpdatedAt has the same treatment as CreatedAt. Its setter is public and
                    // assigns any DateTime value given to it.
                    Position = 25,
                    Name = "UpdatedAt",
                    DeclaringType = ProductionBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductionBatch, bool>
                {
                    // IsDeleted is the last entry, at position 26, which is the final array index.
                    // It is a non-nullable bool looked up on BaseDbEntity. A property added after
                    // it would take position 27.
                    Position = 26,
                    Name = "IsDeleted",
                    DeclaringType = ProductionBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductionBatch obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.ProductionBatch obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
