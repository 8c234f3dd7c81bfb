namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentLineAllocation()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentLineAllocation, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentLineAllocation(),
                MethodBaseFactory = () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.Enums.DocumentLineType> DocumentLineType
        {
            get => __DocumentLineType ?? __Init_Singleton(ref __DocumentLineType, __Create_DocumentLineType());
        }

        private ITypeShape<global::Shared.Common.Enums.DocumentLineType> __Create_DocumentLineType()
        {
            var __type = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.DocumentLineType, int>()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_DocumentLineType(),
            };
            
            __type.Provider = this;
            return __type;
            
        }
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_DocumentLineType()
        {
            return new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>()
            {
                ["Breakage"] = (int)global::Shared.Common.Enums.DocumentLineType.Breakage,
                ["ByProduct"] = (int)global::Shared.Common.Enums.DocumentLineType.ByProduct,
                ["Component"] = (int)global::Shared.Common.Enums.DocumentLineType.Component,
                ["Consumable"] = (int)global::Shared.Common.Enums.DocumentLineType.Consumable,
                ["EggInputComponent"] = (int)global::Shared.Common.Enums.DocumentLineType.EggInputComponent,
                ["FinishedProduct"] = (int)global::Shared.Common.Enums.DocumentLineType.FinishedProduct,
                ["Item"] = (int)global::Shared.Common.Enums.DocumentLineType.Item,
                ["Note"] = (int)global::Shared.Common.Enums.DocumentLineType.Note,
                ["Section"] = (int)global::Shared.Common.Enums.DocumentLineType.Section,
            };
        }
        public ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch> DocumentProductionBatch
        {
            get => __DocumentProductionBatch ?? __Init_Singleton(ref __DocumentProductionBatch, __Create_DocumentProductionBatch());
        }

        private ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch> __Create_DocumentProductionBatch()
        {
            var __type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>()
            {
                PropertiesFactory = __CreateProperties_DocumentProductionBatch,
                ConstructorFactory = __CreateConstructor_DocumentProductionBatch,
            };
            
            __type.Provider = this;
            return __type;
            
        }
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentProductionBatch()
        {
            return new PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 0,
                    Name = "DocumentId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.DocumentId,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.DocumentId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 1,
                    Name = "ProductionBatchId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.ProductionBatchId,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.ProductionBatchId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("ProductionBatchId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Decimal>()
                {
                    Position = 2,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.Quantity,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.Decimal value) => obj.Quantity = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::Shared.Common.Entities.Document>()
                {
                    Position = 3,
                    Name = "Document",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Document,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.Document,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::Shared.Common.Entities.Document value) => obj.Document = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("Document", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Document), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::Shared.Common.Entities.ProductionBatch>()
                {
                    Position = 4,
                    Name = "ProductionBatch",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = ProductionBatch,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.ProductionBatch,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::Shared.Common.Entities.ProductionBatch value) => obj.ProductionBatch = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("ProductionBatch", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductionBatch), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 5,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 6,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 7,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.DateTime>()
                {
                    Position = 8,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.DateTime>()
                {
                    Position = 9,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Boolean>()
                {
                    Position = 10,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.DocumentProductionBatch obj, global::System.Boolean value) => obj.IsDeleted = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        private PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentProductionBatch()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentProductionBatch, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentProductionBatch(),
                MethodBaseFactory = () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.Entities.DocumentStatus> DocumentStatus
        {
            get => __DocumentStatus ?? __Init_Singleton(ref __DocumentStatus, __Create_DocumentStatus());
        }

        private ITypeShape<global::Shared.Common.Entities.DocumentStatus> __Create_DocumentStatus()
        {
            var __type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>()
            {
                PropertiesFactory = __CreateProperties_DocumentStatus,
                ConstructorFactory = __CreateConstructor_DocumentStatus,
            };
            
            __type.Provider = this;
            return __type;
            
        }
    }
}
