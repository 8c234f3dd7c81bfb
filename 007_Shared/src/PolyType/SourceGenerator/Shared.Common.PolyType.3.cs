/*
 * Describes two entity types to the PolyType shape model. It builds the constructor parameter
 * shapes for ProductionState and exposes a lazily created object shape for ProductPackaging. Each
 * ProductionState parameter shape reads and writes one named field of a nine-field tuple held in a
 * SmallArgumentState, so a caller can fill that state value by value. Reflection metadata is
 * looked up only when a shape's ReflectionInfoFactory is invoked. The ProductPackaging shape holds
 * its properties and constructor as factory delegates and is linked back to this provider before
 * it is handed out.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds and returns a new nine-element array on each call, so callers never share one
        /// instance. Positions 0 to 8 follow the tuple's field order, Code through IsDeleted. Every
        /// entry repeats the full tuple type as its first type argument. Changing the tuple's
        /// layout therefore means updating every entry's type argument, Getter and Setter together.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_ProductionState()
        {
            // The second type argument of each element is the parameter's own value type, and it
            // must match both the tuple field that its Getter and Setter touch and the type passed
            // to GetProperty.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.String>()
                {
                    // Code, Name and Color are the only entries marked IsRequired and
                    // IsNonNullable, and the only ones that set DefaultValue, here to default,
                    // which is null for string. The lambdas take the state by ref, so the Setter
                    // writes into the caller's state rather than into a copy. GetProperty matches
                    // by name, by the exact return type and by an empty index list, and it returns
                    // null when no property matches.
                    Position = 0,
                    Name = "Code",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref arg) => arg.Arg0.Code,
                    Setter = static (ref arg, value) => arg.Arg0.Code = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.String>()
                {
                    // Name fills slot 1. The lambdas address the tuple field by its name rather
                    // than by its index, so Position is the only thing tying this entry to its
                    // place in the order.
                    Position = 1,
                    Name = "Name",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref arg) => arg.Arg0.Name,
                    Setter = static (ref arg, value) => arg.Arg0.Name = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.String>()
                {
                    // Color fills slot 2 and is the last of the three required strings. Like Code
                    // and Name, it reuses the provider's shared String shape as its ParameterType,
                    // and it looks the property up on ProductionState itself.
                    Position = 2,
                    Name = "Color",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref arg) => arg.Arg0.Color,
                    Setter = static (ref arg, value) => arg.Arg0.Color = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Color", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.Nullable<global::System.Guid>>()
                {
                    // Id is the first of three Nullable<Guid> entries. It leaves IsRequired,
                    // IsNonNullable and DefaultValue unset. Unlike the string entries, its
                    // reflection lookup targets BaseDbEntity rather than ProductionState, and it
                    // asks for typeof(Nullable<Guid>) as the exact property type.
                    Position = 3,
                    Name = "Id",
                    ParameterType = this.Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Id,
                    Setter = static (ref arg, value) => arg.Arg0.Id = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.Nullable<global::System.Guid>>()
                {
                    // CreatedByUserId fills slot 4 with the same settings as Id. It shares the
                    // provider's Nullable_Guid shape and is looked up on BaseDbEntity.
                    Position = 4,
                    Name = "CreatedByUserId",
                    ParameterType = this.Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.CreatedByUserId,
                    Setter = static (ref arg, value) => arg.Arg0.CreatedByUserId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.Nullable<global::System.Guid>>()
                {
                    // UpdatedByUserId fills slot 5 and mirrors CreatedByUserId: it is nullable,
                    // has no IsRequired flag and is looked up on BaseDbEntity.
                    Position = 5,
                    Name = "UpdatedByUserId",
                    ParameterType = this.Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.UpdatedByUserId,
                    Setter = static (ref arg, value) => arg.Arg0.UpdatedByUserId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.DateTime>()
                {
                    // CreatedAt is a DateTime value. It is marked IsNonNullable but, unlike the
                    // three strings, not IsRequired, and it sets no DefaultValue.
                    Position = 6,
                    Name = "CreatedAt",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.CreatedAt,
                    Setter = static (ref arg, value) => arg.Arg0.CreatedAt = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.DateTime>()
                {
                    // UpdatedAt fills slot 7 with the same flags as CreatedAt. It reuses the
                    // DateTime shape and is looked up on BaseDbEntity with typeof(DateTime).
                    Position = 7,
                    Name = "UpdatedAt",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.UpdatedAt,
                    Setter = static (ref arg, value) => arg.Arg0.UpdatedAt = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String Code, global::System.String Name, global::System.String Color, global::System.Nullable<global::System.Guid> Id, global::System.Nullable<global::System.Guid> CreatedByUserId, global::System.Nullable<global::System.Guid> UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted)>, global::System.Boolean>()
                {
                    // IsDeleted fills slot 8, the last slot, which gives the array its length of
                    // nine. It uses the shared Boolean shape and is marked IsNonNullable but not
                    // IsRequired.
                    Position = 8,
                    Name = "IsDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.IsDeleted,
                    Setter = static (ref arg, value) => arg.Arg0.IsDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                },
            };
        }
        /// <summary>
        /// On the first read the backing field is null, so the ?? operator evaluates
        /// __Create_ProductPackaging(). It then passes that new shape, together with the field by
        /// ref, to __Init_Singleton and returns what that call yields. Once the field holds a
        /// value, later reads return it directly and build nothing. The new shape is built before
        /// __Init_Singleton runs, so the value the field ends up holding is decided by
        /// __Init_Singleton.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductPackaging> ProductPackaging => __ProductPackaging ?? __Init_Singleton(ref __ProductPackaging, __Create_ProductPackaging());
        /// <summary>
        /// Builds a fresh shape on every call. The ProductPackaging property, the only caller here,
        /// is what turns this into one stored instance.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.ProductPackaging> __Create_ProductPackaging()
        {
            // Creates an object shape for ProductPackaging. The object initializer sets only its
            // two factory delegates; Provider is assigned afterwards through the
            // SourceGenTypeShape base type.
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductPackaging>()
            {
                // Both members are assigned as method-group delegates and not invoked here. The
                // ProductPackaging property and constructor shapes are therefore not built while
                // this shape is created, only when something calls these factories.
                PropertiesFactory = __CreateProperties_ProductPackaging,
                ConstructorFactory = __CreateConstructor_ProductPackaging,
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.ProductPackaging>)shape).Provider = this;
            // The shape is returned only after its Provider has been set to this instance, so
            // every caller of this method receives a shape already linked to the provider.
            return shape;
        }
    }
}
