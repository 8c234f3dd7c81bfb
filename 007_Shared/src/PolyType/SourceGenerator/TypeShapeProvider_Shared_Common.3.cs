/*
 * Describes Shared.Common.Entities types to PolyType as object shapes. A Country constructor is
 * modelled as ten member-initializer parameters whose values are collected in a SmallArgumentState
 * over a ten-item tuple. A Customer shape is built on first access and kept in a field. Each
 * parameter shape ties a position to one tuple slot: its Setter writes the value into the state
 * and records that position as supplied, and its Getter reads the slot back. Reflection metadata
 * is not computed up front; each parameter carries a factory that looks up the matching
 * PropertyInfo only when that factory is invoked.
 */
#nullable enable
#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on every call, listing the entries in Position order 0 through 9,
        /// matched to tuple items Item1 through Item10. Inserting or reordering a member means
        /// shifting every later Position, Item number and MarkArgumentSet index together, or
        /// getters and setters would read and write the wrong slots.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_Country()
        {
            // All ten entries share one state type: a SmallArgumentState over a tuple of four
            // strings, three Guid?, two DateTime and a bool, so they must agree on its layout. The
            // second type argument is the value type of the single slot each entry reads and
            // writes.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // Name fills Item1 and marks index 0, with the value written before the mark.
                    // IsRequired and IsNonNullable are both true and DefaultValue is null, so no
                    // usable fallback value is declared for a missing argument.
                    Position = 0,
                    Name = "Name",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Name", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // Iso2 follows the same pattern one slot on: Position 1 writes Item2 and marks
                    // 1. Tuple items run one ahead of positions, so Item n always pairs with
                    // position n - 1.
                    Position = 1,
                    Name = "Iso2",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso2", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // The reflection lookup asks GetProperty for a property named Iso3 of exact
                    // type string with no index parameters, across public and non-public instance
                    // members. If that property's name or type changes on Country, GetProperty
                    // returns null instead of a PropertyInfo.
                    Position = 2,
                    Name = "Iso3",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso3", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // IsoNum is the last of the four string entries that use Country as the
                    // reflection target and the last with IsRequired set. The remaining six
                    // entries are looked up on BaseDbEntity.
                    Position = 3,
                    Name = "IsoNum",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.Country).GetProperty("IsoNum", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // Id and the two user id entries are Nullable<Guid> and set neither IsRequired
                    // nor IsNonNullable, so null is an accepted value for them. For example,
                    // calling the Setter with a Guid stores it in Item5 and calls
                    // MarkArgumentSet(4).
                    Position = 4,
                    Name = "Id",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => { state.Arguments.Item5 = value; state.MarkArgumentSet(4); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // The PropertyInfo is looked up on BaseDbEntity rather than Country, so the
                    // lookup depends on that type exposing CreatedByUserId with type
                    // Nullable<Guid>.
                    Position = 5,
                    Name = "CreatedByUserId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item6,
                    Setter = static (ref state, value) => { state.Arguments.Item6 = value; state.MarkArgumentSet(5); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // UpdatedByUserId mirrors CreatedByUserId one slot on: Position 6, Item7,
                    // MarkArgumentSet(6).
                    Position = 6,
                    Name = "UpdatedByUserId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item7,
                    Setter = static (ref state, value) => { state.Arguments.Item7 = value; state.MarkArgumentSet(6); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>
                {
                    // CreatedAt is a DateTime value, so IsNonNullable is true, while IsRequired is
                    // left unset, unlike the four string entries.
                    Position = 7,
                    Name = "CreatedAt",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item8,
                    Setter = static (ref state, value) => { state.Arguments.Item8 = value; state.MarkArgumentSet(7); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>
                {
                    // UpdatedAt is the second DateTime slot: Position 8 writes Item9 and marks 8,
                    // and its reflection lookup requires the property type to be exactly DateTime.
                    Position = 8,
                    Name = "UpdatedAt",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item9,
                    Setter = static (ref state, value) => { state.Arguments.Item9 = value; state.MarkArgumentSet(8); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>
                {
                    // IsDeleted is the final slot, Item10 at Position 9, so this state covers
                    // exactly ten positions, 0 through 9.
                    Position = 9,
                    Name = "IsDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item10,
                    Setter = static (ref state, value) => { state.Arguments.Item10 = value; state.MarkArgumentSet(9); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Type.EmptyTypes, null),
                },
            };
        }

        /// <summary>
        /// Returns the cached shape when the __Customer field is non-null. Otherwise it builds one
        /// with __Create_Customer, passes the field by reference together with the new shape to
        /// __Init_Singleton, and returns whatever that call gives back. Any access that finds the
        /// field still null builds a new shape.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Customer> Customer => __Customer ?? __Init_Singleton(ref __Customer, __Create_Customer());
        /// <summary>
        /// Builds the Customer object shape without computing its properties or constructor.
        /// __CreateProperties_Customer and __CreateConstructor_Customer are passed as method groups
        /// rather than invoked here.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Customer> __Create_Customer()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Customer>
            {
                PropertiesFactory = __CreateProperties_Customer,
                ConstructorFactory = __CreateConstructor_Customer,
            };
            // Provider is assigned after the object initializer and before the return, so the
            // shape already points back to this provider when Customer hands it to
            // __Init_Singleton.
            typeShape.Provider = this;
            return typeShape;
        }
    }
}
