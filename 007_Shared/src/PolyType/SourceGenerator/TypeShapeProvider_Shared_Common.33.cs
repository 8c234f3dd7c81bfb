/*
 * Describes three types to the PolyType shape model and builds each shape when it is first
 * requested. For SetFilter<Guid>, three member-initializer parameter shapes read and write one
 * shared three-item tuple argument state, and three set accessors cache a delegate each.
 * SortDirection becomes an enum shape with an int underlying type and a fixed name-to-value table.
 * StockBalance and StockLevel become object shapes whose property and constructor lists are passed
 * in as factories. Each public shape property returns its cached field when that field is set,
 * otherwise it builds the shape and passes the result, with a reference to that field, to
 * __Init_Singleton.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the parameter list for creating a SetFilter&lt;Guid&gt;. All three shapes share
        /// one SmallArgumentState whose Arguments is a tuple of (IncludedValues, ExcludedValues,
        /// Nulls). Each Position equals the tuple item it reads and the index it passes to
        /// MarkArgumentSet, so Position 1 reads and writes Item2 and marks argument 1. If the
        /// entries or the tuple are reordered without keeping these three numbers aligned, values
        /// go to the wrong member.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_SetFilter_Guid()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>>
                {
                    // IncludedValues uses slot 0, and its DefaultValue is default of an interface
                    // type, which is null. ReflectionInfoFactory looks the property up by exact
                    // name and type, so if the property on SetFilter is renamed or retyped,
                    // GetProperty returns null.
                    Position = 0,
                    Name = "IncludedValues",
                    ParameterType = IReadOnlyCollection_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)> state, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid> value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static ()
                                            => typeof(global::Shared.Common.SetFilter<global::System.Guid>).GetProperty("IncludedValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>>
                {
                    // ExcludedValues uses slot 1 and has the same collection type as
                    // IncludedValues, so both use the IReadOnlyCollection_Guid shape. Only
                    // Position, the tuple item and the name tell the two apart.
                    Position = 1,
                    Name = "ExcludedValues",
                    ParameterType = IReadOnlyCollection_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)> state, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid> value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static ()
                                            => typeof(global::Shared.Common.SetFilter<global::System.Guid>).GetProperty("ExcludedValues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)>, global::Shared.Common.Enums.NullMatchMode>
                {
                    // Nulls uses slot 2 and, unlike the two collections, sets no DefaultValue. Its
                    // setter writes Item3 and marks argument 2, and its reflection lookup expects
                    // a property of type NullMatchMode.
                    Position = 2,
                    Name = "Nulls",
                    ParameterType = NullMatchMode,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)> state) => state.Arguments.Item3,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::Shared.Common.Enums.NullMatchMode)> state, global::Shared.Common.Enums.NullMatchMode value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static ()
                                            => typeof(global::Shared.Common.SetFilter<global::System.Guid>).GetProperty("Nulls", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.NullMatchMode), global::System.Type.EmptyTypes, null),
                },
            };
        }

        /// <summary>
        /// Writes IncludedValues on an existing SetFilter&lt;Guid&gt; through a delegate held in a
        /// static field. The ??= calls the factory only while that field is still null, so the
        /// first call builds and stores the delegate and later calls reuse it. The delegate is then
        /// invoked with the target object and the value.
        /// </summary>
        private static void __SetAccessor_SetFilter_Guid_IncludedValues(Shared.Common.SetFilter<global::System.Guid> obj, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid> value)
        {
            (__SetAccessor_SetFilter_Guid_IncludedValues_Delegate ??= __CreateSetAccessor_SetFilter_Guid_IncludedValues())(obj, value);
        }
        /// <summary>
        /// Uses the same lazy-delegate pattern for ExcludedValues, with its own static field, so
        /// each member's delegate is built separately.
        /// </summary>
        private static void __SetAccessor_SetFilter_Guid_ExcludedValues(Shared.Common.SetFilter<global::System.Guid> obj, global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid> value)
        {
            (__SetAccessor_SetFilter_Guid_ExcludedValues_Delegate ??= __CreateSetAccessor_SetFilter_Guid_ExcludedValues())(obj, value);
        }
        /// <summary>
        /// Uses the same pattern for Nulls, where the value written is a NullMatchMode rather than
        /// a collection.
        /// </summary>
        private static void __SetAccessor_SetFilter_Guid_Nulls(Shared.Common.SetFilter<global::System.Guid> obj, global::Shared.Common.Enums.NullMatchMode value)
        {
            (__SetAccessor_SetFilter_Guid_Nulls_Delegate ??= __CreateSetAccessor_SetFilter_Guid_Nulls())(obj, value);
        }

        /// <summary>Provides a model for the type <see cref="global::Shared.Common.ValueObjects.SortDirection" />.</summary>
        public ITypeShape<global::Shared.Common.ValueObjects.SortDirection> SortDirection => __SortDirection ?? __Init_Singleton<ITypeShape<global::Shared.Common.ValueObjects.SortDirection>>(ref __SortDirection, __Create_SortDirection());

        /// <summary>
        /// Builds the enum shape for SortDirection with int as its underlying type, then sets
        /// Provider to this instance through a cast to the base SourceGenTypeShape before returning
        /// it.
        /// </summary>
        private ITypeShape<global::Shared.Common.ValueObjects.SortDirection> __Create_SortDirection()
        {
            var enumShape = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.ValueObjects.SortDirection, int>()
            {
                // The underlying type is reached through a lambda, so the Int32 shape is read only
                // when that factory is called, not while SortDirection is being built. Members, by
                // contrast, is filled at once from the table below.
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_SortDirection(),
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.ValueObjects.SortDirection>)enumShape).Provider = this;
            return enumShape;
        }

        /// <summary>
        /// Maps each SortDirection member name to its int value, so for example the value 1
        /// corresponds to the name Descending. The table is fixed, so if the enum's members or
        /// values change, these entries must change with them.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_SortDirection()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                // The dictionary uses the default string comparer, which is case-sensitive, so
                // each key must match the member's exact spelling.
                ["Ascending"] = 0,
                ["Descending"] = 1,
            };
        }

        /// <summary>Provides a model for the type <see cref="global::Shared.Common.Models.StockBalance" />.</summary>
        public ITypeShape<global::Shared.Common.Models.StockBalance> StockBalance => __StockBalance ?? __Init_Singleton<ITypeShape<global::Shared.Common.Models.StockBalance>>(ref __StockBalance, __Create_StockBalance());

        /// <summary>
        /// Builds the object shape for StockBalance. The property and constructor builders are
        /// passed as method groups rather than called here. This matters because both read the
        /// StockBalance property for DeclaringType. While this method runs, that property's field
        /// is still null, so calling them here would make the getter call __Create_StockBalance
        /// again and recurse without end.
        /// </summary>
        private ITypeShape<global::Shared.Common.Models.StockBalance> __Create_StockBalance()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Models.StockBalance>()
            {
                PropertiesFactory = __CreateProperties_StockBalance,
                ConstructorFactory = __CreateConstructor_StockBalance,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Models.StockBalance>)objectShape).Provider = this;
            return objectShape;
        }

        /// <summary>
        /// Lists the five decimal properties of StockBalance in Position order 0 to 4. The first
        /// four have a getter and a public setter, while Forecasted has only a getter.
        /// DeclaringType casts the StockBalance shape to IObjectTypeShape, which holds because
        /// __Create_StockBalance returns a SourceGenObjectTypeShape.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockBalance()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockBalance, global::System.Decimal>
                {
                    // Getter and Setter take the instance by ref and access OnHand directly.
                    // MemberInfoFactory finds the same property by name and decimal type, and gets
                    // null if either no longer matches.
                    Position = 0,
                    Name = "OnHand",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.StockBalance>)StockBalance,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Models.StockBalance obj) => obj.OnHand,
                    Setter = static (ref global::Shared.Common.Models.StockBalance obj, global::System.Decimal value) => obj.OnHand = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockBalance).GetProperty("OnHand", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockBalance, global::System.Decimal>
                {
                    // Incoming at Position 1 follows the same layout as OnHand: a direct getter
                    // and setter, and a reflection lookup by name and decimal type.
                    Position = 1,
                    Name = "Incoming",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.StockBalance>)StockBalance,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Models.StockBalance obj) => obj.Incoming,
                    Setter = static (ref global::Shared.Common.Models.StockBalance obj, global::System.Decimal value) => obj.Incoming = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockBalance).GetProperty("Incoming", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockBalance, global::System.Decimal>
                {
                    // InTransit at Position 2 sits between Incoming and Outgoing, and its
                    // accessors read and write the property with no conversion.
                    Position = 2,
                    Name = "InTransit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.StockBalance>)StockBalance,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Models.StockBalance obj) => obj.InTransit,
                    Setter = static (ref global::Shared.Common.Models.StockBalance obj, global::System.Decimal value) => obj.InTransit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockBalance).GetProperty("InTransit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockBalance, global::System.Decimal>
                {
                    // Outgoing at Position 3 is the last writable property; both its getter and
                    // setter are public and non-nullable.
                    Position = 3,
                    Name = "Outgoing",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.StockBalance>)StockBalance,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Models.StockBalance obj) => obj.Outgoing,
                    Setter = static (ref global::Shared.Common.Models.StockBalance obj, global::System.Decimal value) => obj.Outgoing = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockBalance).GetProperty("Outgoing", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Models.StockBalance, global::System.Decimal>
                {
                    // Forecasted sets no Setter and no setter flags, so this shape gives no way to
                    // write it; only IsGetterPublic and IsGetterNonNullable are given.
                    Position = 4,
                    Name = "Forecasted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.StockBalance>)StockBalance,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Models.StockBalance obj) => obj.Forecasted,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Models.StockBalance).GetProperty("Forecasted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how to create a StockBalance. EmptyArgumentState means the constructor takes
        /// no arguments, and DefaultConstructor calls the parameterless constructor.
        /// MethodBaseFactory finds that constructor by reflection using an empty parameter type
        /// list, and gets null if no such constructor exists. The four writable properties can then
        /// be set through the setters listed above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockBalance()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Models.StockBalance, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Models.StockBalance>)StockBalance,
                DefaultConstructor = static () => new global::Shared.Common.Models.StockBalance(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Models.StockBalance).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>Provides a model for the type <see cref="global::Shared.Common.ValueObjects.StockLevel" />.</summary>
        public ITypeShape<global::Shared.Common.ValueObjects.StockLevel> StockLevel => __StockLevel ?? __Init_Singleton<ITypeShape<global::Shared.Common.ValueObjects.StockLevel>>(ref __StockLevel, __Create_StockLevel());

        /// <summary>
        /// Builds the object shape for StockLevel in the same way as StockBalance. The property and
        /// constructor factories are referenced but not invoked here, and Provider is set to this
        /// instance before the shape is returned.
        /// </summary>
        private ITypeShape<global::Shared.Common.ValueObjects.StockLevel> __Create_StockLevel()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.StockLevel>()
            {
                PropertiesFactory = __CreateProperties_StockLevel,
                ConstructorFactory = __CreateConstructor_StockLevel,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.ValueObjects.StockLevel>)objectShape).Provider = this;
            return objectShape;
        }
    }
}
