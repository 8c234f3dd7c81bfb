#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable CS0618 // Type or member is obsolete

namespace PolyType.SourceGenerator;

internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds the full property list for EggGrader: 26 shapes with positions 0 to 25. Each call
    /// makes a new array and new shape objects, so callers that keep the result hold their own
    /// copy. Properties whose type is a non-nullable value or a non-nullable reference set
    /// IsGetterNonNullable and IsSetterNonNullable. Properties typed as nullable Guid, or as a
    /// nullable reference such as a Location or a List, leave those flags out, so null is accepted
    /// on both read and write.
    /// </summary>
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGrader()
    {
        // The collection expression is returned as an array, which fixes its length at 26 entries.
        // Array order follows Position, so index i in the result holds the shape whose Position is
        // i; a new entry must keep the next number and the same order.
        return
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, string>
            {
                // Code is the first shape, at Position 0. Its getter casts the untyped object to
                // EggGrader, and a wrong type there throws InvalidCastException. The setter gets
                // the instance by ref and assigns to it directly. The lambdas are static, so they
                // capture nothing and need no closure allocation. MemberInfoFactory looks for a
                // public or non-public instance property of type string that has no index
                // parameters (Type.EmptyTypes); GetProperty returns null if none matches.
                Position = 0,
                Name = "Code",
                DeclaringType = EggGrader,
                PropertyType = String,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).Code,
                Setter = static (ref obj, value) => obj.Code = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, string>
            {
                // Name is shaped the same way as Code: a non-nullable string with public get and
                // set, so both null-check flags are set. The reflection lookup asks for return
                // type string, so it only matches a property of exactly that type. A property of
                // the same name with another type would make the factory return null, not a wrong
                // match.
                Position = 1,
                Name = "Name",
                DeclaringType = EggGrader,
                PropertyType = String,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, ulong>
            {
                // MachineNumber is an unsigned 64-bit value. Its PropertyType is the UInt64 shape
                // and its lookup uses typeof(ulong), so the two must change together if the entity
                // changes its type. As a value type it can never be null, which is why both
                // non-nullable flags are set.
                Position = 2,
                Name = "MachineNumber",
                DeclaringType = EggGrader,
                PropertyType = UInt64,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).MachineNumber,
                Setter = static (ref obj, value) => obj.MachineNumber = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("MachineNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(ulong), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, string>
            {
                // ImportPath is a non-nullable string with public accessors. The shape can only
                // describe the property; it does not check the path's content, which passes
                // through the getter and setter unchanged.
                Position = 3,
                Name = "ImportPath",
                DeclaringType = EggGrader,
                PropertyType = String,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).ImportPath,
                Setter = static (ref obj, value) => obj.ImportPath = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("ImportPath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, string>
            {
                // ExportPath follows the ImportPath pattern: String shape, direct getter and
                // setter, and a reflection lookup by name plus the exact return type string with
                // no index parameters.
                Position = 4,
                Name = "ExportPath",
                DeclaringType = EggGrader,
                PropertyType = String,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).ExportPath,
                Setter = static (ref obj, value) => obj.ExportPath = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("ExportPath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, bool>
            {
                // HasAccumulator is a bool, so it uses the Boolean shape and is marked
                // non-nullable for both get and set. The default false and true are the only
                // values the setter can be given.
                Position = 5,
                Name = "HasAccumulator",
                DeclaringType = EggGrader,
                PropertyType = Boolean,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).HasAccumulator,
                Setter = static (ref obj, value) => obj.HasAccumulator = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("HasAccumulator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, int>
            {
                // NumTracks is an int with public get and set. The setter stores whatever int it
                // gets, so zero or negative values go straight to the entity.
                Position = 6,
                Name = "NumTracks",
                DeclaringType = EggGrader,
                PropertyType = Int32,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).NumTracks,
                Setter = static (ref obj, value) => obj.NumTracks = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("NumTracks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, int>
            {
                // NumEggGraderLanes is another int, at Position 7. Positions rise by one per
                // shape, so here the value 7 is also its index in the returned array.
                Position = 7,
                Name = "NumEggGraderLanes",
                DeclaringType = EggGrader,
                PropertyType = Int32,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).NumEggGraderLanes,
                Setter = static (ref obj, value) => obj.NumEggGraderLanes = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("NumEggGraderLanes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, int>
            {
                // NumManualLanes is an int shaped like NumEggGraderLanes. Both are writable,
                // unlike NumLanes further down, which has only a getter.
                Position = 8,
                Name = "NumManualLanes",
                DeclaringType = EggGrader,
                PropertyType = Int32,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).NumManualLanes,
                Setter = static (ref obj, value) => obj.NumManualLanes = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("NumManualLanes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, string>
            {
                // TrackGroupLaneMappingStr is a non-nullable string. The shape moves the raw text
                // through unchanged; nothing here parses or checks it.
                Position = 9,
                Name = "TrackGroupLaneMappingStr",
                DeclaringType = EggGrader,
                PropertyType = String,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).TrackGroupLaneMappingStr,
                Setter = static (ref obj, value) => obj.TrackGroupLaneMappingStr = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("TrackGroupLaneMappingStr", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Guid?>
            {
                // EggGraderTypeId is a Guid? (Nullable<Guid>), so its PropertyType is the
                // Nullable_Guid shape. The non-nullable flags are left out, so null can be read
                // and written. The lookup uses typeof(Guid?), and at run time that is
                // Nullable<Guid>, a different type from Guid. If the entity changed the property
                // to a plain Guid, this lookup would return null.
                Position = 10,
                Name = "EggGraderTypeId",
                DeclaringType = EggGrader,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).EggGraderTypeId,
                Setter = static (ref obj, value) => obj.EggGraderTypeId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("EggGraderTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Guid?>
            {
                // PackingCenterLocationId is also a nullable Guid with public accessors. It has no
                // null-check flags, so a missing id reads and writes as null.
                Position = 11,
                Name = "PackingCenterLocationId",
                DeclaringType = EggGrader,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).PackingCenterLocationId,
                Setter = static (ref obj, value) => obj.PackingCenterLocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("PackingCenterLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::Shared.Common.Entities.EggGraderType?>
            {
                // EggGraderType is a nullable reference, which the ? in the shape's type argument
                // shows. The reflection lookup uses typeof(EggGraderType) without ?, because a
                // nullable reference annotation is not part of the runtime type. That is unlike
                // Guid?, where ? makes a different runtime type.
                Position = 12,
                Name = "EggGraderType",
                DeclaringType = EggGrader,
                PropertyType = EggGraderType,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).EggGraderType,
                Setter = static (ref obj, value) => obj.EggGraderType = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("EggGraderType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggGraderType), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::Shared.Common.Entities.Location?>
            {
                // PackingCenterLocation holds a nullable Location reference and uses the Location
                // shape. Only the reference is read or set, so assigning replaces the whole object
                // and copies none of its members.
                Position = 13,
                Name = "PackingCenterLocation",
                DeclaringType = EggGrader,
                PropertyType = Location,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).PackingCenterLocation,
                Setter = static (ref obj, value) => obj.PackingCenterLocation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("PackingCenterLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>?>
            {
                // VirtualLocations is a nullable List of Location that uses the List_Location
                // shape. The setter replaces the list reference itself. To change single items,
                // callers go through the list the getter returns, and null stays a possible value.
                Position = 14,
                Name = "VirtualLocations",
                DeclaringType = EggGrader,
                PropertyType = List_Location,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).VirtualLocations,
                Setter = static (ref obj, value) => obj.VirtualLocations = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("VirtualLocations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>?>
            {
                // LayingHouses is a nullable List of EggGraderLayingHouse. As with the other list
                // properties, the lookup matches the closed generic List type exactly, and there
                // are no non-nullable flags.
                Position = 15,
                Name = "LayingHouses",
                DeclaringType = EggGrader,
                PropertyType = List_EggGraderLayingHouse,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).LayingHouses,
                Setter = static (ref obj, value) => obj.LayingHouses = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("LayingHouses", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>?>
            {
                // EggGraderEquipments is a nullable List of EggGraderEquipment with public get and
                // set. Its shape and lookup follow the same pattern as the list properties before
                // it.
                Position = 16,
                Name = "EggGraderEquipments",
                DeclaringType = EggGrader,
                PropertyType = List_EggGraderEquipment,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).EggGraderEquipments,
                Setter = static (ref obj, value) => obj.EggGraderEquipments = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("EggGraderEquipments", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>?>
            {
                // EggGraderProducts is a nullable List of EggGraderProduct at Position 17, and it
                // uses the List_EggGraderProduct shape for its element handling.
                Position = 17,
                Name = "EggGraderProducts",
                DeclaringType = EggGrader,
                PropertyType = List_EggGraderProduct,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).EggGraderProducts,
                Setter = static (ref obj, value) => obj.EggGraderProducts = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("EggGraderProducts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>?>
            {
                // EggGraderProductMappings is the last collection property, a nullable List of
                // EggGraderProductMapping. It is also the last writable property declared on
                // EggGrader itself before NumLanes.
                Position = 18,
                Name = "EggGraderProductMappings",
                DeclaringType = EggGrader,
                PropertyType = List_EggGraderProductMapping,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).EggGraderProductMappings,
                Setter = static (ref obj, value) => obj.EggGraderProductMappings = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("EggGraderProductMappings", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, int>
            {
                // NumLanes is read-only: the shape has a Getter but no Setter and no setter flags,
                // so the value can be read but not assigned through this shape. This is the only
                // shape here with an AttributeFactory, which points to
                // __AttributeFactory_EggGrader_NumLanes for the attributes tied to this property.
                Position = 19,
                Name = "NumLanes",
                DeclaringType = EggGrader,
                PropertyType = Int32,
                Getter = static obj => ((global::Shared.Common.Entities.EggGrader)obj).NumLanes,
                AttributeFactory = __AttributeFactory_EggGrader_NumLanes,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetProperty("NumLanes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Guid?>
            {
                // Id and the shapes after it come from BaseDbEntity. DeclaringType stays
                // EggGrader, but the getter casts to BaseDbEntity and the reflection lookup runs
                // on typeof(BaseDbEntity), where the property is declared. Id is a nullable Guid,
                // so it has no null-check flags.
                Position = 20,
                Name = "Id",
                DeclaringType = EggGrader,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Guid?>
            {
                // CreatedByUserId is a nullable Guid read through BaseDbEntity. The setter still
                // gets a ref EggGrader and assigns the inherited property through it.
                Position = 21,
                Name = "CreatedByUserId",
                DeclaringType = EggGrader,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.Guid?>
            {
                // UpdatedByUserId follows the CreatedByUserId pattern: Nullable_Guid shape,
                // base-class cast in the getter, and lookup on BaseDbEntity.
                Position = 22,
                Name = "UpdatedByUserId",
                DeclaringType = EggGrader,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.DateTime>
            {
                // CreatedAt is a DateTime value from the base type, so both non-nullable flags are
                // set. The setter stores the given value as it is and does not change its Kind.
                Position = 23,
                Name = "CreatedAt",
                DeclaringType = EggGrader,
                PropertyType = DateTime,
                Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, global::System.DateTime>
            {
                // UpdatedAt matches CreatedAt: a non-nullable DateTime read through BaseDbEntity
                // and written through the EggGrader reference.
                Position = 24,
                Name = "UpdatedAt",
                DeclaringType = EggGrader,
                PropertyType = DateTime,
                Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGrader, bool>
            {
                // IsDeleted is the last shape, at Position 25, and ends the list of 26. It is a
                // non-nullable bool from BaseDbEntity with public get and set, so code using these
                // shapes can write it like any other flag.
                Position = 25,
                Name = "IsDeleted",
                DeclaringType = EggGrader,
                PropertyType = Boolean,
                Getter = static obj => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
    }
}
