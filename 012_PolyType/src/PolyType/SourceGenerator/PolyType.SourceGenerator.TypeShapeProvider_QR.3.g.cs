#nullable enable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public global::PolyType.ITypeShape<global::System.Guid?> Nullable_Guid
        {
            get => __Nullable_Guid ?? this.__Init_Singleton(ref __Nullable_Guid, __Create_Nullable_Guid());
        }

        private global::PolyType.ITypeShape<global::System.Guid?> __Create_Nullable_Guid()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::System.Guid>, global::System.Guid>()
            {
                ElementTypeFactory = () => Guid,
                NoneConstructor = static () => default(global::System.Guid?),
                SomeConstructor = static t => t,
                Deconstructor = static (global::System.Guid? optional, out global::System.Guid value) =>
                {
                    value = optional.GetValueOrDefault();
                    return optional.HasValue;
                },
            };

            shape.Provider = this;
            return shape;
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Enums.InfeedTypeCode?> Nullable_InfeedTypeCode
        {
            get => __Nullable_InfeedTypeCode ?? this.__Init_Singleton(ref __Nullable_InfeedTypeCode, __Create_Nullable_InfeedTypeCode());
        }

        private global::PolyType.ITypeShape<global::Shared.Common.Enums.InfeedTypeCode?> __Create_Nullable_InfeedTypeCode()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>, global::Shared.Common.Enums.InfeedTypeCode>()
            {
                ElementTypeFactory = () => InfeedTypeCode,
                NoneConstructor = static () => default(global::Shared.Common.Enums.InfeedTypeCode?),
                SomeConstructor = static t => t,
                Deconstructor = static (global::Shared.Common.Enums.InfeedTypeCode? optional, out global::Shared.Common.Enums.InfeedTypeCode value) =>
                {
                    value = optional.GetValueOrDefault();
                    return optional.HasValue;
                },
            };

            shape.Provider = this;
            return shape;
        }

        public global::PolyType.ITypeShape<int?> Nullable_Int32
        {
            get => __Nullable_Int32 ?? this.__Init_Singleton(ref __Nullable_Int32, __Create_Nullable_Int32());
        }

        private global::PolyType.ITypeShape<int?> __Create_Nullable_Int32()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<int>, int>()
            {
                ElementTypeFactory = () => Int32,
                NoneConstructor = static () => default(int?),
                SomeConstructor = static t => t,
                Deconstructor = static (int? optional, out int value) =>
                {
                    value = optional.GetValueOrDefault();
                    return optional.HasValue;
                },
            };

            shape.Provider = this;
            return shape;
        }

        public global::PolyType.ITypeShape<long?> Nullable_Int64
        {
            get => __Nullable_Int64 ?? this.__Init_Singleton(ref __Nullable_Int64, __Create_Nullable_Int64());
        }

        private global::PolyType.ITypeShape<long?> __Create_Nullable_Int64()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<long>, long>()
            {
                ElementTypeFactory = () => Int64,
                NoneConstructor = static () => default(long?),
                SomeConstructor = static t => t,
                Deconstructor = static (long? optional, out long value) =>
                {
                    value = optional.GetValueOrDefault();
                    return optional.HasValue;
                },
            };

            shape.Provider = this;
            return shape;
        }

        public global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType?> Nullable_StockMovementType
        {
            get => __Nullable_StockMovementType ?? this.__Init_Singleton(ref __Nullable_StockMovementType, __Create_Nullable_StockMovementType());
        }

        private global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType?> __Create_Nullable_StockMovementType()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::Data.Entities.Enums.StockMovementType>, global::Data.Entities.Enums.StockMovementType>()
            {
                ElementTypeFactory = () => StockMovementType,
                NoneConstructor = static () => default(global::Data.Entities.Enums.StockMovementType?),
                SomeConstructor = static t => t,
                Deconstructor = static (global::Data.Entities.Enums.StockMovementType? optional, out global::Data.Entities.Enums.StockMovementType value) =>
                {
                    value = optional.GetValueOrDefault();
                    return optional.HasValue;
                },
            };

            shape.Provider = this;
            return shape;
        }

        public global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.OperationType> OperationType
        {
            get => __OperationType ?? this.__Init_Singleton(ref __OperationType, __Create_OperationType());
        }

        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.OperationType> __Create_OperationType()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>()
            {
                PropertiesFactory = __CreateProperties_OperationType,
                IsRecordType = true,
            };

            shape.Provider = this;
            return shape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_OperationType()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, global::Shared.Common.Enums.OperationTypeCode>()
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>)OperationType,
                    PropertyType = OperationTypeCode,
                    Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.Code,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.OperationTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, string>()
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>)OperationType,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.Name,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, bool>()
                {
                    Position = 2,
                    Name = "CanBeUsedInPackSpec",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>)OperationType,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.CanBeUsedInPackSpec,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("CanBeUsedInPackSpec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Enums.OperationTypeCode> OperationTypeCode
        {
            get => __OperationTypeCode ?? this.__Init_Singleton(ref __OperationTypeCode, __Create_OperationTypeCode());
        }

        private global::PolyType.ITypeShape<global::Shared.Common.Enums.OperationTypeCode> __Create_OperationTypeCode()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.OperationTypeCode, int>()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_OperationTypeCode(),
            };

            shape.Provider = this;
            return shape;
        }

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_OperationTypeCode()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>()
            {
                ["Adjustment"] = 5,
                ["External"] = 3,
                ["Hatchery"] = 4,
                ["Incoming"] = 0,
                ["Internal"] = 2,
                ["Outgoing"] = 1,
                ["Production"] = 6,
                ["ProductionIn"] = 7,
                ["ProductionOut"] = 8,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation> PackagingMaterialAllocation
        {
            get => __PackagingMaterialAllocation ?? this.__Init_Singleton(ref __PackagingMaterialAllocation, __Create_PackagingMaterialAllocation());
        }

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation> __Create_PackagingMaterialAllocation()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>()
            {
                PropertiesFactory = __CreateProperties_PackagingMaterialAllocation,
                ConstructorFactory = __CreateConstructor_PackagingMaterialAllocation,
            };

            shape.Provider = this;
            return shape;
        }
    }
}
