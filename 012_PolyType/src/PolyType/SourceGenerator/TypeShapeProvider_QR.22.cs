/*
 * Generated part of a PolyType source-generated shape provider that covers two entity types. One
 * method builds nine parameter shapes that let a consumer fill the member-initializer arguments of
 * ProductionRunSupplyStatus one at a time. Each parameter's setter writes one item of a shared
 * nine-element value tuple held in a SmallArgumentState and records that item's index as set, and
 * its getter reads the same item back. A lazily cached property exposes the object shape for
 * ProductionState. That shape holds delegates to a properties factory and a constructor factory,
 * so neither is run until the shape is asked for it.
 */
using PolyType;
#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array on every call, in Position order 0 to 8, and that order must match
        /// the tuple type (string, string, string, Guid?, Guid?, Guid?, DateTime, DateTime, bool).
        /// Parameter k reads and writes tuple Item(k+1) and calls MarkArgumentSet(k). For example,
        /// Position 3 "Id" uses Item4 and marks index 3. Reordering entries, or changing the tuple
        /// type without changing every getter and setter, would put values into the wrong member or
        /// fail to compile.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_ProductionRunSupplyStatus()
        {
            // All nine shapes share the same state type, SmallArgumentState over the tuple. One
            // state instance passed by ref can be filled by every setter and read by every getter
            // without copying the tuple for each call.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // Code, Name and Color are the only entries with IsRequired = true.
                    // IsNonNullable = true marks these strings as not accepting null, and
                    // DefaultValue = default is null for a string. The reflection lookup for these
                    // three is on ProductionRunSupplyStatus, not on BaseDbEntity.
                    Position = 0,
                    Name = "Code",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, string value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyStatus).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // Same pattern as Code, one slot on. Writing "Widget" stores it in Item2 and
                    // marks index 1. Because the setter and MarkArgumentSet take the same value, a
                    // consumer can later find out whether Name was supplied. Calling the setter
                    // twice overwrites Item2, and index 1 stays marked.
                    Position = 1,
                    Name = "Name",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, string value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyStatus).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // Color is the last of the three required strings and uses Item3 and index 2.
                    // The first tuple items are all string, so a mismatch in the item number here
                    // would still compile and only show up as values landing in the wrong member.
                    Position = 2,
                    Name = "Color",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item3,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, string value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyStatus).GetProperty("Color", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // Id is the first of the members looked up on BaseDbEntity. It has neither
                    // IsRequired nor IsNonNullable, so leaving it unset keeps Item4 at default, a
                    // null Guid?. The lookup passes typeof(Guid?) as the return type, so it
                    // matches only a property declared with exactly that type.
                    Position = 3,
                    Name = "Id",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item4,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, global::System.Nullable<global::System.Guid> value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByUserId uses Item5 and index 4. Like Id, it is optional and
                    // nullable, and its default is a null Guid?. The getter returns whatever is in
                    // Item5, set or not, so only the mark for index 4 tells an explicit null apart
                    // from an unset value.
                    Position = 4,
                    Name = "CreatedByUserId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item5,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, global::System.Nullable<global::System.Guid> value) => { state.Arguments.Item5 = value; state.MarkArgumentSet(4); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // UpdatedByUserId uses Item6 and index 5. It is the last of the three Guid?
                    // slots, so its position must stay between CreatedByUserId and CreatedAt to
                    // match the tuple order.
                    Position = 5,
                    Name = "UpdatedByUserId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item6,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, global::System.Nullable<global::System.Guid> value) => { state.Arguments.Item6 = value; state.MarkArgumentSet(5); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>
                {
                    // CreatedAt uses Item7 and index 6. It is marked non-nullable because DateTime
                    // is a value type, but it is not required, so when it is never set the state
                    // keeps default(DateTime), the zero-tick value.
                    Position = 6,
                    Name = "CreatedAt",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item7,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, global::System.DateTime value) => { state.Arguments.Item7 = value; state.MarkArgumentSet(6); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>
                {
                    // UpdatedAt uses Item8 and index 7. It has the same element type as CreatedAt,
                    // so swapping Item7 and Item8 between the two entries would still compile and
                    // would silently exchange the two values.
                    Position = 7,
                    Name = "UpdatedAt",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item8,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, global::System.DateTime value) => { state.Arguments.Item8 = value; state.MarkArgumentSet(7); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>
                {
                    // IsDeleted is the ninth and last item. It uses Item9 and index 8 and defaults
                    // to false when unset. Adding a tenth member would mean widening the tuple
                    // type in every entry above as well.
                    Position = 8,
                    Name = "IsDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state) => state.Arguments.Item9,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)> state, bool value) => { state.Arguments.Item9 = value; state.MarkArgumentSet(8); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
                },
            };
        }

        /// <summary>
        /// The null-coalescing check means __Create_ProductionState runs only when the backing
        /// field is still null when it is read. After the first result is stored, later reads
        /// return the cached shape without building anything. Because the create call is evaluated
        /// before __Init_Singleton is entered, two threads that both see null can each build a
        /// shape. Which instance is kept then depends on __Init_Singleton.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.ProductionState> ProductionState => __ProductionState ?? __Init_Singleton(ref __ProductionState, __Create_ProductionState());
        /// <summary>
        /// Builds a fresh object shape each time it is called, so callers should go through the
        /// ProductionState property, which caches the result.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.ProductionState> __Create_ProductionState()
        {
            // The generic argument fixes the shape to ProductionState. Unlike the parameter method
            // above, nothing about its members is computed here.
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionState>
            {
                // Both factories are assigned as method groups, so they become delegates and no
                // property or constructor shapes are built while this initializer runs. They are
                // built only when the shape invokes them.
                PropertiesFactory = __CreateProperties_ProductionState,
                ConstructorFactory = __CreateConstructor_ProductionState,
            };
            // Points the shape back at this provider, so shapes that it later resolves come from
            // the same provider instance. This is set after the initializer and before the shape
            // is returned.
            shape.Provider = this;
            // The caller receives a fully configured shape, with its factories and its provider
            // link already in place.
            return shape;
        }
    }
}
