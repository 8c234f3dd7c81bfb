namespace PolyType.SourceGenerator
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text.Json.Serialization;
    using Nerdbank.MessagePack;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using Shared.Common.Entities;

    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>> List_DocumentLineAllocation => __List_DocumentLineAllocation ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>>>(ref __List_DocumentLineAllocation, __Create_List_DocumentLineAllocation());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>> __Create_List_DocumentLineAllocation()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>, global::Shared.Common.Entities.DocumentLineAllocation>()
            {
                ElementTypeFactory = () => DocumentLineAllocation,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.DocumentLineAllocation> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation> collection, global::Shared.Common.Entities.DocumentLineAllocation value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>> List_DocumentProductionBatch => __List_DocumentProductionBatch ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>>>(ref __List_DocumentProductionBatch, __Create_List_DocumentProductionBatch());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>> __Create_List_DocumentProductionBatch()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>, global::Shared.Common.Entities.DocumentProductionBatch>()
            {
                ElementTypeFactory = () => DocumentProductionBatch,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.DocumentProductionBatch> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch> collection, global::Shared.Common.Entities.DocumentProductionBatch value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>> List_DocumentStatusChange => __List_DocumentStatusChange ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>>>(ref __List_DocumentStatusChange, __Create_List_DocumentStatusChange());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>> __Create_List_DocumentStatusChange()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>, global::Shared.Common.Entities.DocumentStatusChange>()
            {
                ElementTypeFactory = () => DocumentStatusChange,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.DocumentStatusChange> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange> collection, global::Shared.Common.Entities.DocumentStatusChange value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>> List_DocumentTypeDocumentStatusMapping => __List_DocumentTypeDocumentStatusMapping ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>>(ref __List_DocumentTypeDocumentStatusMapping, __Create_List_DocumentTypeDocumentStatusMapping());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>> __Create_List_DocumentTypeDocumentStatusMapping()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>, global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>()
            {
                ElementTypeFactory = () => DocumentTypeDocumentStatusMapping,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> collection, global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>> List_EggGraderEquipment => __List_EggGraderEquipment ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>>>(ref __List_EggGraderEquipment, __Create_List_EggGraderEquipment());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>> __Create_List_EggGraderEquipment()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>, global::Shared.Common.Entities.EggGraderEquipment>()
            {
                ElementTypeFactory = () => EggGraderEquipment,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderEquipment> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment> collection, global::Shared.Common.Entities.EggGraderEquipment value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>> List_EggGraderEquipmentConsumable => __List_EggGraderEquipmentConsumable ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>>>(ref __List_EggGraderEquipmentConsumable, __Create_List_EggGraderEquipmentConsumable());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>> __Create_List_EggGraderEquipmentConsumable()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>, global::Shared.Common.Entities.EggGraderEquipmentConsumable>()
            {
                ElementTypeFactory = () => EggGraderEquipmentConsumable,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderEquipmentConsumable> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable> collection, global::Shared.Common.Entities.EggGraderEquipmentConsumable value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>> List_EggGraderLayingHouse => __List_EggGraderLayingHouse ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>>>(ref __List_EggGraderLayingHouse, __Create_List_EggGraderLayingHouse());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>> __Create_List_EggGraderLayingHouse()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>, global::Shared.Common.Entities.EggGraderLayingHouse>()
            {
                ElementTypeFactory = () => EggGraderLayingHouse,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderLayingHouse> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse> collection, global::Shared.Common.Entities.EggGraderLayingHouse value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>> List_EggGraderProduct => __List_EggGraderProduct ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>>>(ref __List_EggGraderProduct, __Create_List_EggGraderProduct());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>> __Create_List_EggGraderProduct()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>, global::Shared.Common.Entities.EggGraderProduct>()
            {
                ElementTypeFactory = () => EggGraderProduct,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderProduct> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct> collection, global::Shared.Common.Entities.EggGraderProduct value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>> List_EggGraderProductMapping => __List_EggGraderProductMapping ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>>(ref __List_EggGraderProductMapping, __Create_List_EggGraderProductMapping());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>> __Create_List_EggGraderProductMapping()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>, global::Shared.Common.Entities.EggGraderProductMapping>()
            {
                ElementTypeFactory = () => EggGraderProductMapping,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderProductMapping> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping> collection, global::Shared.Common.Entities.EggGraderProductMapping value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>> List_EggProducerSite => __List_EggProducerSite ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>>>(ref __List_EggProducerSite, __Create_List_EggProducerSite());
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>> __Create_List_EggProducerSite()
        {
            var result = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>()
            {
                ElementTypeFactory = () => EggProducerSite,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggProducerSite> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite> collection, global::Shared.Common.Entities.EggProducerSite value) => { collection.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitProduct>> List_HandlingUnitProduct => __List_HandlingUnitProduct ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitProduct>>>(ref __List_HandlingUnitProduct, __Create_List_HandlingUnitProduct());
    }
}
