/*
 * Describes two entity types to PolyType, so that code working from type shapes can inspect and
 * build them. The ProductionState property hands out one cached object shape. That shape's
 * property and constructor details are produced on demand by factory methods held as delegates.
 * For ProductionRunSupplyStatus, the constructor-parameter list maps nine members to fixed slots
 * in a single value-tuple argument state. A consumer fills each slot through the parameter's
 * Setter, reads it back through its Getter, and uses Position to pair the parameter with its slot.
 * Reflection metadata for each member is looked up only when its factory lambda is invoked.
 */
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// A type shape provider for assembly Shared.Common.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Provides a type shape for <see cref="global::Shared.Common.Entities.ProductionState"/>.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductionState> ProductionState => __ProductionState ?? __Init_Singleton(ref __ProductionState, __Create_ProductionState());
        /// <summary>
        /// Builds a new object shape each time it is called. The ProductionState property calls it
        /// only while its cache field is still null, and passes both the new shape and that field
        /// by ref to __Init_Singleton. Callers should therefore go through the property rather than
        /// calling this method, or they will get separate shape instances.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductionState> __Create_ProductionState()
        {
            // The object initializer only records how to build the member lists; it does not build
            // them. Neither properties nor a constructor are described on this line, which keeps
            // creating the top-level shape cheap.
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionState>()
            {
                // The factories are method-group delegates bound to this provider instance, so
                // they run later, whenever the shape invokes them. A change to ProductionState's
                // members therefore shows up in those factory methods, not here.
                PropertiesFactory = __CreateProperties_ProductionState,
                ConstructorFactory = __CreateConstructor_ProductionState,
            };

            // Ties the shape to this provider before it leaves the method. A shape stored in the
            // cache field through the property therefore always carries its owning provider.
            objectShape.Provider = this;
            return objectShape;
        }
        /// <summary>
        /// Lists the nine values needed to create a ProductionRunSupplyStatus, all of kind
        /// MemberInitializer, which PolyType uses for values assigned to members rather than passed
        /// as ordinary constructor arguments. They share one argument-state type: a ValueTuple of
        /// eight items whose eighth item is itself a (DateTime, Boolean) tuple, because a C# value
        /// tuple holds at most seven direct items and places the rest in a nested tuple. Each
        /// Getter and Setter is static, so it captures nothing. Each takes the state by ref, so a
        /// Setter writes to the caller's state variable.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_ProductionRunSupplyStatus() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.String>()
            {
                // Positions 0 to 2 (Code, Name, Color) are the only entries marked both IsRequired
                // and IsNonNullable, so all three are expected to be supplied and null is not a
                // valid value. Their DefaultValue is default(string), which is null. Code is read
                // from and written to tuple Item1. Its reflection lookup asks for a String
                // property named Code with no index parameters, searching public and non-public
                // instance members of ProductionRunSupplyStatus.
                Position = 0,
                Name = "Code",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.String),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item1,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.String value) => state.Value.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyStatus).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.String>()
            {
                // Same layout as Code, using the next slot: Position 1 maps to Item2. Position and
                // tuple item must stay in step. If a member moved without updating both, one
                // parameter's Setter would overwrite another parameter's value while the Getter
                // read the wrong slot.
                Position = 1,
                Name = "Name",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.String),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item2,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.String value) => state.Value.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyStatus).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.String>()
            {
                // Position 2 maps to Item3, the last of the three string slots. Reordering the
                // tuple's type arguments would mean rewriting every Getter and Setter here, as
                // well as the long generic type spelled out on every entry, because each one
                // repeats the full state type.
                Position = 2,
                Name = "Color",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.String),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item3,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.String value) => state.Value.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyStatus).GetProperty("Color", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), [], null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.Nullable<global::System.Guid>>()
            {
                // From here on, reflection lookups target BaseDbEntity rather than
                // ProductionRunSupplyStatus, since that is the type these six properties are
                // looked up on. Id is a Nullable<Guid> held in Item4. Unlike the string entries,
                // it is neither IsRequired nor IsNonNullable and sets no DefaultValue, so it may
                // be left unset and null is an accepted value.
                Position = 3,
                Name = "Id",
                ParameterType = Nullable_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item4,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.Nullable<global::System.Guid> value) => state.Value.Item4 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.Nullable<global::System.Guid>>()
            {
                // Position 4 reads and writes Item5. Like Id, it is optional and may hold null.
                // Its reflection lookup must name Nullable<Guid> as the property type, or
                // GetProperty will not match it.
                Position = 4,
                Name = "CreatedByUserId",
                ParameterType = Nullable_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item5,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.Nullable<global::System.Guid> value) => state.Value.Item5 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.Nullable<global::System.Guid>>()
            {
                // Position 5 maps to Item6, the last Nullable<Guid> slot. If the name or type here
                // did not match a property on BaseDbEntity, GetProperty would return null when the
                // ReflectionInfoFactory is invoked. No error would appear when this array is
                // built, because the lambda does not run until then.
                Position = 5,
                Name = "UpdatedByUserId",
                ParameterType = Nullable_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item6,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.Nullable<global::System.Guid> value) => state.Value.Item6 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.DateTime>()
            {
                // CreatedAt occupies Item7, the last direct slot of the tuple. It is IsNonNullable
                // because DateTime is a value type. It is not IsRequired, so it may be left unset.
                // It sets no DefaultValue, unlike the three required string entries.
                Position = 6,
                Name = "CreatedAt",
                ParameterType = DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item7,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.DateTime value) => state.Value.Item7 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), [], null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.DateTime>()
            {
                // UpdatedAt is the first value past the seventh slot, so it lives in the nested
                // tuple: Position 7 maps to Item8.Item1, not Item8. Tracing it: slots 0 through 6
                // use Item1 through Item7, the eighth item holds (DateTime, Boolean), and this
                // DateTime is that inner tuple's first element. Both Getter and Setter must spell
                // out the two-step path, or they would address the whole nested tuple instead of
                // one value.
                Position = 7,
                Name = "UpdatedAt",
                ParameterType = DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item8.Item1,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.DateTime value) => state.Value.Item8.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), [], null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>>, global::System.Boolean>()
            {
                // IsDeleted, at Position 8, is the second element of the nested tuple
                // (Item8.Item2) and the last entry. Like CreatedAt and UpdatedAt, it is
                // non-nullable but not required. A tenth member would mean widening the nested
                // tuple, updating the repeated state type on every entry, and giving the new entry
                // Position 9 with Item8.Item3 accessors.
                Position = 8,
                Name = "IsDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state) => state.Value.Item8.Item2,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String, global::System.String, global::System.String, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.ValueTuple<global::System.DateTime, global::System.Boolean>>> state, global::System.Boolean value) => state.Value.Item8.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), [], null),
            },
        ];
    }
}
