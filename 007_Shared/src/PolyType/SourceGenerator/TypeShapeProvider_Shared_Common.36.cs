/*
 * Describes each of the 49 properties of the Terminal entity as PolyType property shapes, so a
 * Terminal can be read and written through typed delegates instead of reflection. The one method
 * allocates a fixed-size array and fills every slot with a SourceGenPropertyShape. Each entry
 * records its position, name, declaring and property shapes, a getter, a ref-based setter, a
 * deferred reflection lookup for the PropertyInfo, and accessibility and nullability flags.
 * Entries 0 to 42 look up their PropertyInfo on Terminal, and entries 43 to 48 look it up on
 * BaseDbEntity. The DeclaringType and PropertyType values are read from members of this provider
 * as each entry is built.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array and new shape objects on every call; nothing here caches them, so two
        /// calls return distinct arrays whose entries describe the same properties. It returns
        /// after filling indices 0 through 48 in order, so the array holds no null slot when it is
        /// returned.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Terminal()
        {
            // The length 49 must equal the number of assignments below. An extra properties[49]
            // line would throw IndexOutOfRangeException, and dropping an assignment would leave a
            // null slot in the returned array, so change this count whenever a property is added
            // or removed.
            var properties = new global::PolyType.Abstractions.IPropertyShape[49];
            // The string setter uses the null-forgiving operator on value, which only silences the
            // compiler's nullable warning. A null passed at runtime is still assigned to Name, and
            // the non-nullable flags below do not check for it.
            properties[0] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                // In every entry Position equals the array index, here 0 at properties[0].
                // Reordering or inserting an entry means renumbering both the index and Position
                // for every entry after it.
                Position = 0,
                Name = "Name",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The lookup calls Type.GetProperty with the name Code, public or non-public instance
            // binding, return type string and Type.EmptyTypes. EmptyTypes rules out indexers, so
            // only a non-indexed instance property named Code returning string matches; if none
            // matches, GetProperty returns null.
            properties[1] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                // The static lambdas in this entry cannot capture locals or this, so each delegate
                // depends only on the Terminal instance and value passed to it.
                Position = 1,
                Name = "Code",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.Code,
                Setter = static (ref obj, value) => obj.Code = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // This begins the first of four printer groups, each a string printer, a Guid?
            // terminal id, a string report and an int copy count. The Document group spans 2 to 5
            // and has its Terminal-typed counterpart at index 39.
            properties[2] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                // The string printer name and the Guid? terminal id at index 3 are separate
                // shapes; nothing in this method keeps them consistent with each other.
                Position = 2,
                Name = "DocumentPrinter",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.DocumentPrinter,
                Setter = static (ref obj, value) => obj.DocumentPrinter = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("DocumentPrinter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // For Guid? the setter needs no null-forgiving operator because null is a legal value.
            // The non-nullable flags are omitted, unlike the string entries around it.
            properties[3] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                // typeof(global::System.Guid?) is Nullable<Guid>, so the reflection lookup matches
                // only a property declared as Guid?. A property declared as plain Guid would make
                // GetProperty return null.
                Position = 3,
                Name = "DocumentPrinterTerminalId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.DocumentPrinterTerminalId,
                Setter = static (ref obj, value) => obj.DocumentPrinterTerminalId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("DocumentPrinterTerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // DocumentReport follows the string pattern, with the non-nullable flags set and the
            // null-forgiving operator in the setter.
            properties[4] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                Position = 4,
                Name = "DocumentReport",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.DocumentReport,
                Setter = static (ref obj, value) => obj.DocumentReport = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("DocumentReport", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The int setter stores whatever it receives, including 0 or a negative count; no
            // range check exists in this shape. Because int cannot hold null, both non-nullable
            // flags are set.
            properties[5] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, int>
            {
                Position = 5,
                Name = "DocumentNumCopies",
                DeclaringType = Terminal,
                PropertyType = Int32,
                Getter = static obj => obj.DocumentNumCopies,
                Setter = static (ref obj, value) => obj.DocumentNumCopies = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("DocumentNumCopies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The second printer group, indices 6 to 9, has the same layout as the Document group:
            // printer, terminal id, report, copies. Its Terminal-typed counterpart sits at index
            // 40.
            properties[6] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                Position = 6,
                Name = "PalletLabelPrinter",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.PalletLabelPrinter,
                Setter = static (ref obj, value) => obj.PalletLabelPrinter = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PalletLabelPrinter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // This is a nullable Guid like index 3, so the non-nullable flags are absent and null
            // can be written through the setter.
            properties[7] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 7,
                Name = "PalletLabelPrinterTerminalId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.PalletLabelPrinterTerminalId,
                Setter = static (ref obj, value) => obj.PalletLabelPrinterTerminalId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PalletLabelPrinterTerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PalletLabelReport is a string entry declared non-nullable; the getter returns the
            // property value as-is.
            properties[8] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                Position = 8,
                Name = "PalletLabelReport",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.PalletLabelReport,
                Setter = static (ref obj, value) => obj.PalletLabelReport = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PalletLabelReport", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // As with index 5, any int, including zero, passes through the setter unchanged.
            properties[9] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, int>
            {
                Position = 9,
                Name = "PalletLabelNumCopies",
                DeclaringType = Terminal,
                PropertyType = Int32,
                Getter = static obj => obj.PalletLabelNumCopies,
                Setter = static (ref obj, value) => obj.PalletLabelNumCopies = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PalletLabelNumCopies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The third printer group covers indices 10 to 13, and its Terminal-typed counterpart
            // is at index 41. Names carry the Exp prefix as they stand in the entity.
            properties[10] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                // Position 10 sits directly after the Pallet group's last entry at 9, keeping the
                // numbering contiguous.
                Position = 10,
                Name = "ExpPalletLabelPrinter",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.ExpPalletLabelPrinter,
                Setter = static (ref obj, value) => obj.ExpPalletLabelPrinter = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ExpPalletLabelPrinter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // This nullable Guid id has its matching Terminal-typed property at index 41; each can
            // be set without affecting the other through these delegates.
            properties[11] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 11,
                Name = "ExpPalletLabelPrinterTerminalId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ExpPalletLabelPrinterTerminalId,
                Setter = static (ref obj, value) => obj.ExpPalletLabelPrinterTerminalId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ExpPalletLabelPrinterTerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ExpPalletLabelReport is a string entry with both non-nullable flags, like the other
            // report entries at 4, 8 and 16.
            properties[12] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                Position = 12,
                Name = "ExpPalletLabelReport",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.ExpPalletLabelReport,
                Setter = static (ref obj, value) => obj.ExpPalletLabelReport = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ExpPalletLabelReport", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // This is the last int copy count before the Packaging group; any int value is stored
            // unchanged.
            properties[13] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, int>
            {
                Position = 13,
                Name = "ExpPalletLabelNumCopies",
                DeclaringType = Terminal,
                PropertyType = Int32,
                Getter = static obj => obj.ExpPalletLabelNumCopies,
                Setter = static (ref obj, value) => obj.ExpPalletLabelNumCopies = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ExpPalletLabelNumCopies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The fourth and last printer group covers indices 14 to 17, and its Terminal-typed
            // counterpart is at index 42.
            properties[14] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                Position = 14,
                Name = "PackagingLabelPrinter",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.PackagingLabelPrinter,
                Setter = static (ref obj, value) => obj.PackagingLabelPrinter = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PackagingLabelPrinter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // PackagingLabelPrinterTerminalId is a Guid?, so its setter accepts null to clear it
            // and the lookup requires a declared Guid? type.
            properties[15] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 15,
                Name = "PackagingLabelPrinterTerminalId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.PackagingLabelPrinterTerminalId,
                Setter = static (ref obj, value) => obj.PackagingLabelPrinterTerminalId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PackagingLabelPrinterTerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PackagingLabelReport is a string entry; the null-forgiving operator in its setter
            // does not block a runtime null.
            properties[16] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                Position = 16,
                Name = "PackagingLabelReport",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.PackagingLabelReport,
                Setter = static (ref obj, value) => obj.PackagingLabelReport = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PackagingLabelReport", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Index 17 ends the four printer groups; indices 18 to 24 then hold the standalone
            // Guid? ids.
            properties[17] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, int>
            {
                Position = 17,
                Name = "PackagingLabelNumCopies",
                DeclaringType = Terminal,
                PropertyType = Int32,
                Getter = static obj => obj.PackagingLabelNumCopies,
                Setter = static (ref obj, value) => obj.PackagingLabelNumCopies = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PackagingLabelNumCopies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // TerminalTemplateId has its object-typed counterpart, TerminalTemplate, at index 35.
            properties[18] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 18,
                Name = "TerminalTemplateId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.TerminalTemplateId,
                Setter = static (ref obj, value) => obj.TerminalTemplateId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalTemplateId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // TerminalTypeId pairs with TerminalType at index 36; like the other ids, it is
            // described independently of that entry.
            properties[19] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 19,
                Name = "TerminalTypeId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.TerminalTypeId,
                Setter = static (ref obj, value) => obj.TerminalTypeId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // LocationId pairs with Location at index 30. That entry shares its Location property
            // shape with indices 33 and 34.
            properties[20] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 20,
                Name = "LocationId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.LocationId,
                Setter = static (ref obj, value) => obj.LocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // SeriesId pairs with Series at index 31.
            properties[21] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 21,
                Name = "SeriesId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.SeriesId,
                Setter = static (ref obj, value) => obj.SeriesId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("SeriesId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // EggGraderId pairs with EggGrader at index 32.
            properties[22] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 22,
                Name = "EggGraderId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.EggGraderId,
                Setter = static (ref obj, value) => obj.EggGraderId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ComponentLocationId pairs with ComponentLocation at index 33, whose PropertyType is
            // the same Location shape used at index 30.
            properties[23] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 23,
                Name = "ComponentLocationId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ComponentLocationId,
                Setter = static (ref obj, value) => obj.ComponentLocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ComponentLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // FinishedProductLocationId pairs with FinishedProductLocation at index 34. It is the
            // last Guid? id before the standalone string and flag entries.
            properties[24] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 24,
                Name = "FinishedProductLocationId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.FinishedProductLocationId,
                Setter = static (ref obj, value) => obj.FinishedProductLocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("FinishedProductLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // TradeLotCodeAlgorithmKey is a plain string entry with both non-nullable flags set;
            // no key validation happens in this shape.
            properties[25] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                Position = 25,
                Name = "TradeLotCodeAlgorithmKey",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.TradeLotCodeAlgorithmKey,
                Setter = static (ref obj, value) => obj.TradeLotCodeAlgorithmKey = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TradeLotCodeAlgorithmKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // A bool cannot be null, so the non-nullable flags are set and the setter assigns
            // value directly.
            properties[26] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, bool>
            {
                Position = 26,
                Name = "IsJalmeRelPackagingPrintActive",
                DeclaringType = Terminal,
                PropertyType = Boolean,
                Getter = static obj => obj.IsJalmeRelPackagingPrintActive,
                Setter = static (ref obj, value) => obj.IsJalmeRelPackagingPrintActive = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("IsJalmeRelPackagingPrintActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // FreedotFolder is a string entry following the same null-forgiving setter pattern as
            // the other strings.
            properties[27] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, string>
            {
                Position = 27,
                Name = "FreedotFolder",
                DeclaringType = Terminal,
                PropertyType = String,
                Getter = static obj => obj.FreedotFolder,
                Setter = static (ref obj, value) => obj.FreedotFolder = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("FreedotFolder", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // typeof(BatchConfirmationPolicy?) is Nullable<BatchConfirmationPolicy>, matching the
            // Nullable_BatchConfirmationPolicy shape. The setter can store null, and the lookup
            // needs the property declared as the nullable enum.
            properties[28] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Enums.BatchConfirmationPolicy?>
            {
                Position = 28,
                Name = "BatchConfirmationPolicy",
                DeclaringType = Terminal,
                PropertyType = Nullable_BatchConfirmationPolicy,
                Getter = static obj => obj.BatchConfirmationPolicy,
                Setter = static (ref obj, value) => obj.BatchConfirmationPolicy = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("BatchConfirmationPolicy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.BatchConfirmationPolicy?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // IsActive is a bool entry with the non-nullable flags; IsDeleted at index 48 is a
            // separate bool looked up on BaseDbEntity.
            properties[29] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, bool>
            {
                Position = 29,
                Name = "IsActive",
                DeclaringType = Terminal,
                PropertyType = Boolean,
                Getter = static obj => obj.IsActive,
                Setter = static (ref obj, value) => obj.IsActive = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The generic argument is Location? but the reflection lookup uses typeof(Location),
            // because nullable reference annotations do not exist as distinct runtime types. Since
            // the property is declared nullable, the non-nullable flags are left off.
            properties[30] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Location?>
            {
                // Position 30 starts the object-typed properties, which run through index 42.
                Position = 30,
                Name = "Location",
                DeclaringType = Terminal,
                PropertyType = Location,
                Getter = static obj => obj.Location,
                Setter = static (ref obj, value) => obj.Location = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("Location", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Series is a nullable reference property; its PropertyType is the provider's Series
            // shape.
            properties[31] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Series?>
            {
                Position = 31,
                Name = "Series",
                DeclaringType = Terminal,
                PropertyType = Series,
                Getter = static obj => obj.Series,
                Setter = static (ref obj, value) => obj.Series = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("Series", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Series), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // EggGrader uses the EggGrader shape and may be null; the flags for non-nullability
            // are omitted.
            properties[32] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.EggGrader?>
            {
                Position = 32,
                Name = "EggGrader",
                DeclaringType = Terminal,
                PropertyType = EggGrader,
                Getter = static obj => obj.EggGrader,
                Setter = static (ref obj, value) => obj.EggGrader = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ComponentLocation reuses the same Location shape as index 30, so the three
            // Location-typed properties differ only in name, position and delegates.
            properties[33] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Location?>
            {
                Position = 33,
                Name = "ComponentLocation",
                DeclaringType = Terminal,
                PropertyType = Location,
                Getter = static obj => obj.ComponentLocation,
                Setter = static (ref obj, value) => obj.ComponentLocation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ComponentLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // FinishedProductLocation is the third Location-typed entry; its getter and setter
            // read and write only this property.
            properties[34] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Location?>
            {
                Position = 34,
                Name = "FinishedProductLocation",
                DeclaringType = Terminal,
                PropertyType = Location,
                Getter = static obj => obj.FinishedProductLocation,
                Setter = static (ref obj, value) => obj.FinishedProductLocation = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("FinishedProductLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // TerminalTemplate is a nullable reference property described by the TerminalTemplate
            // shape, beside its id at index 18.
            properties[35] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.TerminalTemplate?>
            {
                Position = 35,
                Name = "TerminalTemplate",
                DeclaringType = Terminal,
                PropertyType = TerminalTemplate,
                Getter = static obj => obj.TerminalTemplate,
                Setter = static (ref obj, value) => obj.TerminalTemplate = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalTemplate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.TerminalTemplate), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // TerminalType is a nullable reference property described by the TerminalType shape,
            // beside its id at index 19.
            properties[36] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.TerminalType?>
            {
                Position = 36,
                Name = "TerminalType",
                DeclaringType = Terminal,
                PropertyType = TerminalType,
                Getter = static obj => obj.TerminalType,
                Setter = static (ref obj, value) => obj.TerminalType = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.TerminalType), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The lookup uses the closed type List<TerminalPrinter>, and the shape used is
            // List_TerminalPrinter. The setter assigns the list reference it is given; the
            // delegate itself copies no elements.
            properties[37] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>?>
            {
                Position = 37,
                Name = "TerminalPrinters",
                DeclaringType = Terminal,
                PropertyType = List_TerminalPrinter,
                Getter = static obj => obj.TerminalPrinters,
                Setter = static (ref obj, value) => obj.TerminalPrinters = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalPrinters", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // TerminalDocumentTemplateRules follows the list pattern of index 37, using the
            // List_TerminalDocumentTemplateRule shape and allowing null.
            properties[38] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>?>
            {
                Position = 38,
                Name = "TerminalDocumentTemplateRules",
                DeclaringType = Terminal,
                PropertyType = List_TerminalDocumentTemplateRule,
                Getter = static obj => obj.TerminalDocumentTemplateRules,
                Setter = static (ref obj, value) => obj.TerminalDocumentTemplateRules = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("TerminalDocumentTemplateRules", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Here PropertyType is the same Terminal shape as DeclaringType, so the shape graph
            // loops back to Terminal. Code walking PropertyType recursively reaches Terminal again
            // through indices 39 to 42.
            properties[39] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Terminal?>
            {
                Position = 39,
                Name = "DocumentPrinterTerminal",
                DeclaringType = Terminal,
                PropertyType = Terminal,
                Getter = static obj => obj.DocumentPrinterTerminal,
                Setter = static (ref obj, value) => obj.DocumentPrinterTerminal = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("DocumentPrinterTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PalletLabelPrinterTerminal is the second self-referencing entry, matching the Pallet
            // group at indices 6 to 9.
            properties[40] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Terminal?>
            {
                Position = 40,
                Name = "PalletLabelPrinterTerminal",
                DeclaringType = Terminal,
                PropertyType = Terminal,
                Getter = static obj => obj.PalletLabelPrinterTerminal,
                Setter = static (ref obj, value) => obj.PalletLabelPrinterTerminal = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PalletLabelPrinterTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ExpPalletLabelPrinterTerminal is the third self-referencing entry, matching the
            // group at indices 10 to 13.
            properties[41] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Terminal?>
            {
                Position = 41,
                Name = "ExpPalletLabelPrinterTerminal",
                DeclaringType = Terminal,
                PropertyType = Terminal,
                Getter = static obj => obj.ExpPalletLabelPrinterTerminal,
                Setter = static (ref obj, value) => obj.ExpPalletLabelPrinterTerminal = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("ExpPalletLabelPrinterTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PackagingLabelPrinterTerminal is the last self-referencing entry, matching the group
            // at indices 14 to 17.
            properties[42] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::Shared.Common.Entities.Terminal?>
            {
                Position = 42,
                Name = "PackagingLabelPrinterTerminal",
                DeclaringType = Terminal,
                PropertyType = Terminal,
                Getter = static obj => obj.PackagingLabelPrinterTerminal,
                Setter = static (ref obj, value) => obj.PackagingLabelPrinterTerminal = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetProperty("PackagingLabelPrinterTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // From here to index 48, the getter and setter go through Terminal, but
            // MemberInfoFactory calls GetProperty on BaseDbEntity. The returned PropertyInfo
            // therefore describes the BaseDbEntity property.
            properties[43] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                // Id is a Guid?, so the entry carries no non-nullable flags and a null Id can be
                // both read and written.
                Position = 43,
                Name = "Id",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // CreatedByUserId follows the same BaseDbEntity lookup as Id, with a nullable Guid
            // type.
            properties[44] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 44,
                Name = "CreatedByUserId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // UpdatedByUserId is the last of the three Guid? properties looked up on BaseDbEntity.
            properties[45] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.Guid?>
            {
                Position = 45,
                Name = "UpdatedByUserId",
                DeclaringType = Terminal,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // DateTime is a struct declared without Nullable here, so both non-nullable flags are
            // set. The setter can still store default(DateTime) unchecked.
            properties[46] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.DateTime>
            {
                Position = 46,
                Name = "CreatedAt",
                DeclaringType = Terminal,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // UpdatedAt mirrors CreatedAt, and its lookup against BaseDbEntity requires the
            // declared type to be exactly DateTime.
            properties[47] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, global::System.DateTime>
            {
                Position = 47,
                Name = "UpdatedAt",
                DeclaringType = Terminal,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Index 48 is the highest valid slot in the 49-length array. Any entry added after it
            // needs the array length raised first.
            properties[48] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Terminal, bool>
            {
                Position = 48,
                Name = "IsDeleted",
                DeclaringType = Terminal,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // The array is returned in position order, so properties[i].Position equals i for
            // every element.
            return properties;
        }
    }
}
