namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentLineAllocation()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentLineAllocation, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLineAllocation>)DocumentLineAllocation,
                DefaultConstructor = static () =>
                {
                    return new global::Shared.Common.Entities.DocumentLineAllocation();
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentLineAllocation).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets a type shape model for the <c>DocumentLineType</c> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.DocumentLineType> DocumentLineType
            => __DocumentLineType ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.DocumentLineType>>(ref __DocumentLineType, __Create_DocumentLineType());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.DocumentLineType> __Create_DocumentLineType()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.DocumentLineType, int>()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_DocumentLineType(),
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Enums.DocumentLineType>)result).Provider = this;
            return result;
        }

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_DocumentLineType()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                ["Breakage"] = 8,
                ["ByProduct"] = 7,
                ["Component"] = 4,
                ["Consumable"] = 3,
                ["EggInputComponent"] = 5,
                ["FinishedProduct"] = 6,
                ["Item"] = 2,
                ["Note"] = 1,
                ["Section"] = 0,
            };
        }

        /// <summary>
        /// Gets a type shape model for the <c>DocumentProductionBatch</c> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch> DocumentProductionBatch
            => __DocumentProductionBatch ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch>>(ref __DocumentProductionBatch, __Create_DocumentProductionBatch());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch> __Create_DocumentProductionBatch()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>()
            {
                PropertiesFactory = __CreateProperties_DocumentProductionBatch,
                ConstructorFactory = __CreateConstructor_DocumentProductionBatch,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)result).Provider = this;
            return result;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentProductionBatch()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Guid?>
                {
                    Position = 0,
                    Name = "DocumentId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).DocumentId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).DocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Guid?>
                {
                    Position = 1,
                    Name = "ProductionBatchId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).ProductionBatchId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).ProductionBatchId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("ProductionBatchId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Decimal>
                {
                    Position = 2,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).Quantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::Shared.Common.Entities.Document>
                {
                    Position = 3,
                    Name = "Document",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Document,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).Document,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).Document = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("Document", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Document), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::Shared.Common.Entities.ProductionBatch>
                {
                    Position = 4,
                    Name = "ProductionBatch",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = ProductionBatch,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).ProductionBatch,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).ProductionBatch = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetProperty("ProductionBatch", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductionBatch), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Guid?>
                {
                    Position = 5,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Guid?>
                {
                    Position = 6,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Guid?>
                {
                    Position = 7,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.DateTime>
                {
                    Position = 8,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.DateTime>
                {
                    Position = 9,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentProductionBatch, global::System.Boolean>
                {
                    Position = 10,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentProductionBatch)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentProductionBatch()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentProductionBatch, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentProductionBatch>)DocumentProductionBatch,
                DefaultConstructor = static () =>
                {
                    return new global::Shared.Common.Entities.DocumentProductionBatch();
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentProductionBatch).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets a type shape model for the <c>DocumentStatus</c> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.DocumentStatus> DocumentStatus
            => __DocumentStatus ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.DocumentStatus>>(ref __DocumentStatus, __Create_DocumentStatus());

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.DocumentStatus> __Create_DocumentStatus()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>()
            {
                PropertiesFactory = __CreateProperties_DocumentStatus,
                ConstructorFactory = __CreateConstructor_DocumentStatus,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Entities.DocumentStatus>)result).Provider = this;
            return result;
        }
    }
}
