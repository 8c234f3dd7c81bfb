#pragma warning disable 612, 618, 1591 // Suppress warnings for obsolete members and missing XML comments
#pragma warning disable CA1507, IDE0060, IDE0161, SA1108, SA1313 // Suppress code quality warnings

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the default instance of the source generated <see cref="ITypeShapeProvider"/>.
        /// </summary>
        public static TypeShapeProvider_QR Default { get; } = new();

        public ITypeShape<global::Shared.Common.Entities.Vehicle> Vehicle => this.__Vehicle ?? this.__Init_Singleton(ref this.__Vehicle, this.__Create_Vehicle());

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_BatchConfirmationPolicy(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Enums.BatchConfirmationPolicy) ? this.BatchConfirmationPolicy : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_BOM(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.BOM) ? this.BOM : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_BOMLine(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.BOMLine) ? this.BOMLine : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_Boolean(global::System.Type type)
        {
            return type == typeof(global::System.Boolean) ? this.Boolean : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_Carrier(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.Carrier) ? this.Carrier : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_CarrierType(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.ValueObjects.CarrierType) ? this.CarrierType : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_CarrierTypeCode(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Enums.CarrierTypeCode) ? this.CarrierTypeCode : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_Country(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.Country) ? this.Country : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_Customer(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.Customer) ? this.Customer : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_CustomerAddress(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.CustomerAddress) ? this.CustomerAddress : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_CustomerAddressTypeCode(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Enums.CustomerAddressTypeCode) ? this.CustomerAddressTypeCode : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DateTime(global::System.Type type)
        {
            return type == typeof(global::System.DateTime) ? this.DateTime : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_Decimal(global::System.Type type)
        {
            return type == typeof(global::System.Decimal) ? this.Decimal : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_Document(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.Document) ? this.Document : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DocumentLine(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.DocumentLine) ? this.DocumentLine : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DocumentLineAllocation(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.DocumentLineAllocation) ? this.DocumentLineAllocation : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DocumentLineType(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Enums.DocumentLineType) ? this.DocumentLineType : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DocumentProductionBatch(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.DocumentProductionBatch) ? this.DocumentProductionBatch : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DocumentStatus(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.DocumentStatus) ? this.DocumentStatus : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DocumentStatusChange(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.DocumentStatusChange) ? this.DocumentStatusChange : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DocumentType(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.DocumentType) ? this.DocumentType : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_DocumentTypeDocumentStatusMapping(global::System.Type type)
        {
            return type == typeof(global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping) ? this.DocumentTypeDocumentStatusMapping : null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape? __GetShape_Double(global::System.Type type)
        {
            return type == typeof(global::System.Double) ? this.Double : null;
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_User()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.User, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = this.User,
                DefaultConstructor = static () => new global::Shared.Common.Entities.User(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.User).GetConstructor(
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                binder: null,
                global::System.Type.EmptyTypes,
                modifiers: null),
                IsPublic = true,
            };
        }

        private ITypeShape<global::Shared.Common.Entities.Vehicle> __Create_Vehicle()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Vehicle>
            {
                Provider = this,
                PropertiesFactory = this.__CreateProperties_Vehicle,
                ConstructorFactory = this.__CreateConstructor_Vehicle,
            };
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Vehicle()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.String>
                {
                    Position = 0,
                    Name = @"LicensePlate",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.String,
                    Getter = static (ref arg) => arg.LicensePlate,
                    Setter = static (ref arg, value) => arg.LicensePlate = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetProperty(
                        "LicensePlate",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.String),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.String>
                {
                    Position = 1,
                    Name = @"Model",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.String,
                    Getter = static (ref arg) => arg.Model,
                    Setter = static (ref arg, value) => arg.Model = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetProperty(
                        "Model",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.String),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Nullable<global::System.DateTime>>
                {
                    Position = 2,
                    Name = @"RegistrationDate",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref arg) => arg.RegistrationDate,
                    Setter = static (ref arg, value) => arg.RegistrationDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetProperty(
                        "RegistrationDate",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.DateTime>),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Nullable<global::System.DateTime>>
                {
                    Position = 3,
                    Name = @"ModelYear",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref arg) => arg.ModelYear,
                    Setter = static (ref arg, value) => arg.ModelYear = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetProperty(
                        "ModelYear",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.DateTime>),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.String>
                {
                    Position = 4,
                    Name = @"Color",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.String,
                    Getter = static (ref arg) => arg.Color,
                    Setter = static (ref arg, value) => arg.Color = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetProperty(
                        "Color",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.String),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Int32>
                {
                    Position = 5,
                    Name = @"NumberOfSeats",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Int32,
                    Getter = static (ref arg) => arg.NumberOfSeats,
                    Setter = static (ref arg, value) => arg.NumberOfSeats = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetProperty(
                        "NumberOfSeats",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Int32),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Int32>
                {
                    Position = 6,
                    Name = @"NumberOfDoors",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Int32,
                    Getter = static (ref arg) => arg.NumberOfDoors,
                    Setter = static (ref arg, value) => arg.NumberOfDoors = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetProperty(
                        "NumberOfDoors",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Int32),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Boolean>
                {
                    Position = 7,
                    Name = @"IsActive",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Boolean,
                    Getter = static (ref arg) => arg.IsActive,
                    Setter = static (ref arg, value) => arg.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetProperty(
                        "IsActive",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Boolean),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = @"Id",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref arg) => arg.Id,
                    Setter = static (ref arg, value) => arg.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "Id",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = @"CreatedByUserId",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref arg) => arg.CreatedByUserId,
                    Setter = static (ref arg, value) => arg.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "CreatedByUserId",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = @"UpdatedByUserId",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref arg) => arg.UpdatedByUserId,
                    Setter = static (ref arg, value) => arg.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "UpdatedByUserId",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.DateTime>
                {
                    Position = 11,
                    Name = @"CreatedAt",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.DateTime,
                    Getter = static (ref arg) => arg.CreatedAt,
                    Setter = static (ref arg, value) => arg.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "CreatedAt",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.DateTime),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.DateTime>
                {
                    Position = 12,
                    Name = @"UpdatedAt",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.DateTime,
                    Getter = static (ref arg) => arg.UpdatedAt,
                    Setter = static (ref arg, value) => arg.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "UpdatedAt",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.DateTime),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Vehicle, global::System.Boolean>
                {
                    Position = 13,
                    Name = @"IsDeleted",
                    DeclaringType = this.Vehicle,
                    PropertyType = this.Boolean,
                    Getter = static (ref arg) => arg.IsDeleted,
                    Setter = static (ref arg, value) => arg.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(
                        "IsDeleted",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        binder: null,
                        returnType: typeof(global::System.Boolean),
                        global::System.Type.EmptyTypes,
                        modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Vehicle()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Vehicle, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = this.Vehicle,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Vehicle(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Vehicle).GetConstructor(
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                binder: null,
                global::System.Type.EmptyTypes,
                modifiers: null),
                IsPublic = true,
            };
        }
    }
}
#pragma warning restore 612, 618, 1591
#pragma warning restore CA1507, IDE0060, IDE0161, SA1108, SA1313
