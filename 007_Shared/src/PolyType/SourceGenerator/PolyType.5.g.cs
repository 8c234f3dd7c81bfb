namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionBatch()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductionBatch, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = ProductionBatch ,
                DefaultConstructor =  static () => new global::Shared.Common.Entities.ProductionBatch() ,
                MethodBaseFactory =  static () => typeof(global::Shared.Common.Entities.ProductionBatch).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null) ,
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Filters.ProductionBatchFilter> ProductionBatchFilter
            => __ProductionBatchFilter ?? __Init_Singleton(ref __ProductionBatchFilter, __Create_ProductionBatchFilter());
        private global::PolyType.ITypeShape<global::Shared.Common.Filters.ProductionBatchFilter> __Create_ProductionBatchFilter()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.ProductionBatchFilter>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductionBatchFilter,
                ConstructorFactory = __CreateConstructor_ProductionBatchFilter,
            };

            return result;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionBatchFilter()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.ProductionBatchFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 0,
                    Name = "Ids",
                    DeclaringType = ProductionBatchFilter,
                    PropertyType = List_Guid,
                    Getter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj) => obj.Ids ,
                    Setter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.Ids = value ,
                    MemberInfoFactory =  static () => typeof(global::Shared.Common.Filters.ProductionBatchFilter).GetProperty("Ids", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null) ,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.ProductionBatchFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 1,
                    Name = "PackingCenterLocationIds",
                    DeclaringType = ProductionBatchFilter,
                    PropertyType = List_Guid,
                    Getter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj) => obj.PackingCenterLocationIds ,
                    Setter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.PackingCenterLocationIds = value ,
                    MemberInfoFactory =  static () => typeof(global::Shared.Common.Filters.ProductionBatchFilter).GetProperty("PackingCenterLocationIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null) ,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.ProductionBatchFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 2,
                    Name = "EggProductionSystemIds",
                    DeclaringType = ProductionBatchFilter,
                    PropertyType = List_Guid,
                    Getter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj) => obj.EggProductionSystemIds ,
                    Setter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.EggProductionSystemIds = value ,
                    MemberInfoFactory =  static () => typeof(global::Shared.Common.Filters.ProductionBatchFilter).GetProperty("EggProductionSystemIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null) ,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.ProductionBatchFilter, global::System.Nullable<global::System.DateTime>>
                {
                    Position = 3,
                    Name = "ProductionDate",
                    DeclaringType = ProductionBatchFilter,
                    PropertyType = Nullable_DateTime,
                    Getter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj) => obj.ProductionDate ,
                    Setter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj, global::System.Nullable<global::System.DateTime> value) => obj.ProductionDate = value ,
                    MemberInfoFactory =  static () => typeof(global::Shared.Common.Filters.ProductionBatchFilter).GetProperty("ProductionDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null) ,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.ProductionBatchFilter, string?>
                {
                    Position = 4,
                    Name = "TradeLotCode",
                    DeclaringType = ProductionBatchFilter,
                    PropertyType = String,
                    Getter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj) => obj.TradeLotCode ,
                    Setter =  static (ref global::Shared.Common.Filters.ProductionBatchFilter obj, string? value) => obj.TradeLotCode = value ,
                    MemberInfoFactory =  static () => typeof(global::Shared.Common.Filters.ProductionBatchFilter).GetProperty("TradeLotCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null) ,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionBatchFilter()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.ProductionBatchFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = ProductionBatchFilter ,
                DefaultConstructor =  static () => new global::Shared.Common.Filters.ProductionBatchFilter() ,
                MethodBaseFactory =  static () => typeof(global::Shared.Common.Filters.ProductionBatchFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null) ,
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRun> ProductionRun
            => __ProductionRun ?? __Init_Singleton(ref __ProductionRun, __Create_ProductionRun());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRun> __Create_ProductionRun()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRun>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductionRun,
                ConstructorFactory = __CreateConstructor_ProductionRun,
            };

            return result;
        }
    }
}
