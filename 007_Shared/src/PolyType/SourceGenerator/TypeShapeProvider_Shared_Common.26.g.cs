#pragma warning disable
#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private sealed partial class ArgumentAccessors
        {
            internal global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? GetSpaceQueryOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid spaceId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderBy, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetSpaceQueryOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid spaceId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderBy, string[] includes)> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] GetSpaceQueryIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid spaceId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderBy, string[] includes)> state)
            {
                return state.Arguments.Item3;
            }

            internal void SetSpaceQueryIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid spaceId, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion> orderBy, string[] includes)> state, string[] value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> InvokeHandlingUnitTypeAdd(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.HandlingUnitType_AddAsync(state.Arguments));
            }

            internal global::Shared.Common.Entities.HandlingUnitType GetHandlingUnitTypeAddArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state)
            {
                return state.Arguments;
            }

            internal void SetHandlingUnitTypeAddArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state, global::Shared.Common.Entities.HandlingUnitType value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> InvokeHandlingUnitTypeUpdate(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.HandlingUnitType_UpdateAsync(state.Arguments));
            }

            internal global::Shared.Common.Entities.HandlingUnitType GetHandlingUnitTypeUpdateArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state)
            {
                return state.Arguments;
            }

            internal void SetHandlingUnitTypeUpdateArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state, global::Shared.Common.Entities.HandlingUnitType value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<bool> InvokeHandlingUnitTypeDelete(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state)
            {
                return new global::System.Threading.Tasks.ValueTask<bool>(target.HandlingUnitType_DeleteAsync(state.Arguments));
            }

            internal global::Shared.Common.Entities.HandlingUnitType GetHandlingUnitTypeDeleteArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state)
            {
                return state.Arguments;
            }

            internal void SetHandlingUnitTypeDeleteArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state, global::Shared.Common.Entities.HandlingUnitType value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.StockLevel>> InvokeInventoryGetStockLevels(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter filter, bool includeSubLocations, bool includeArchivedArticles)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.StockLevel>>(target.Inventory_GetStockLevelsAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3));
            }

            internal global::Shared.Common.Filters.InventoryFilter GetStockLevelsFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter filter, bool includeSubLocations, bool includeArchivedArticles)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetStockLevelsFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter filter, bool includeSubLocations, bool includeArchivedArticles)> state, global::Shared.Common.Filters.InventoryFilter value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal bool GetStockLevelsIncludeSubLocations(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter filter, bool includeSubLocations, bool includeArchivedArticles)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetStockLevelsIncludeSubLocations(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter filter, bool includeSubLocations, bool includeArchivedArticles)> state, bool value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal bool GetStockLevelsIncludeArchivedArticles(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter filter, bool includeSubLocations, bool includeArchivedArticles)> state)
            {
                return state.Arguments.Item3;
            }

            internal void SetStockLevelsIncludeArchivedArticles(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.InventoryFilter filter, bool includeSubLocations, bool includeArchivedArticles)> state, bool value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>> InvokeInventoryGetHandlingUnitsInLocation(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid locationId, global::System.Guid? articleId, string[] includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>>(target.Inventory_GetHandlingUnitsInLocationAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3));
            }

            internal global::System.Guid GetHandlingUnitsLocationId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid locationId, global::System.Guid? articleId, string[] includes)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetHandlingUnitsLocationId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid locationId, global::System.Guid? articleId, string[] includes)> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Guid? GetHandlingUnitsArticleId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid locationId, global::System.Guid? articleId, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetHandlingUnitsArticleId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid locationId, global::System.Guid? articleId, string[] includes)> state, global::System.Guid? value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] GetHandlingUnitsIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid locationId, global::System.Guid? articleId, string[] includes)> state)
            {
                return state.Arguments.Item3;
            }

            internal void SetHandlingUnitsIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid locationId, global::System.Guid? articleId, string[] includes)> state, string[] value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Models.StockMovement>> InvokeInventoryGetStockHistory(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Models.StockMovement>>(target.Inventory_GetStockHistoryAsync(state.Arguments));
            }

            internal global::Shared.Common.Filters.InventoryFilter GetStockHistoryFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state)
            {
                return state.Arguments;
            }

            internal void SetStockHistoryFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state, global::Shared.Common.Filters.InventoryFilter value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Models.StockBalance> InvokeInventoryGetStockBalance(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Models.StockBalance>(target.Inventory_GetStockBalanceAsync(state.Arguments));
            }

            internal global::System.Guid GetStockBalanceId(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state)
            {
                return state.Arguments;
            }

            internal void SetStockBalanceId(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state, global::System.Guid value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>> InvokeInventoryGetCurrentStockForProducts(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>>(target.Inventory_GetCurrentStockForProductsAsync(state.Arguments));
            }

            internal global::Shared.Common.Filters.InventoryFilter GetCurrentStockForProductsFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state)
            {
                return state.Arguments;
            }

            internal void SetCurrentStockForProductsFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state, global::Shared.Common.Filters.InventoryFilter value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.ProductQuantity>> InvokeInventoryGetCurrentStockForProductsAndPackagings(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.ProductQuantity>>(target.Inventory_GetCurrentStockForProductsAndPackagingsAsync(state.Arguments));
            }

            internal global::Shared.Common.Filters.InventoryFilter GetCurrentStockForProductsAndPackagingsFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state)
            {
                return state.Arguments;
            }

            internal void SetCurrentStockForProductsAndPackagingsFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Filters.InventoryFilter> state, global::Shared.Common.Filters.InventoryFilter value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>> InvokeLocationGetVirtualForEggGrader(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid storageId, string[] includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>(target.Location_GetVirtualForEggGraderAsync(state.Arguments.Item1, state.Arguments.Item2));
            }

            internal global::System.Guid GetVirtualForEggGraderStorageId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid storageId, string[] includes)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetVirtualForEggGraderStorageId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid storageId, string[] includes)> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] GetVirtualForEggGraderIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid storageId, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetVirtualForEggGraderIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid storageId, string[] includes)> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location> InvokeLocationFindById(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location>(target.Location_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2));
            }

            internal global::System.Guid GetLocationFindByIdId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetLocationFindByIdId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] GetLocationFindByIdIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetLocationFindByIdIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>> InvokeLocationGetUpdatedSince(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAfter, string[] includes, bool includeInactive)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>(target.Location_GetUpdatedSinceAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3));
            }

            internal global::System.DateTime GetUpdatedSinceUpdatedAfter(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAfter, string[] includes, bool includeInactive)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetUpdatedSinceUpdatedAfter(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAfter, string[] includes, bool includeInactive)> state, global::System.DateTime value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] GetUpdatedSinceIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAfter, string[] includes, bool includeInactive)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetUpdatedSinceIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAfter, string[] includes, bool includeInactive)> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal bool GetUpdatedSinceIncludeInactive(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAfter, string[] includes, bool includeInactive)> state)
            {
                return state.Arguments.Item3;
            }

            internal void SetUpdatedSinceIncludeInactive(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedAfter, string[] includes, bool includeInactive)> state, bool value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>> InvokeLocationGetAll(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>(target.Location_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4));
            }

            internal string? GetLocationGetAllName(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetLocationGetAllName(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state, string? value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal global::Shared.Common.Filters.LocationFilter? GetLocationGetAllFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetLocationGetAllFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state, global::Shared.Common.Filters.LocationFilter? value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] GetLocationGetAllIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state)
            {
                return state.Arguments.Item3;
            }

            internal void SetLocationGetAllIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state, string[] value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }

            internal bool GetLocationGetAllIncludeInactive(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state)
            {
                return state.Arguments.Item4;
            }

            internal void SetLocationGetAllIncludeInactive(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? name, global::Shared.Common.Filters.LocationFilter? filter, string[] includes, bool includeInactive)> state, bool value)
            {
                state.Arguments.Item4 = value;
                state.MarkArgumentSet(3);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>> InvokeLocationGetPaginated(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>>(target.Location_GetPaginatedAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4, state.Arguments.Item5));
            }

            internal int GetLocationPageNumber(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetLocationPageNumber(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state, int value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal int GetLocationPageSize(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetLocationPageSize(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state, int value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal string? GetLocationPageSearchTerm(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state)
            {
                return state.Arguments.Item3;
            }

            internal void SetLocationPageSearchTerm(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state, string? value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }

            internal global::Shared.Common.Filters.LocationFilter? GetLocationPageFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state)
            {
                return state.Arguments.Item4;
            }

            internal void SetLocationPageFilter(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state, global::Shared.Common.Filters.LocationFilter? value)
            {
                state.Arguments.Item4 = value;
                state.MarkArgumentSet(3);
            }

            internal string[] GetLocationPageIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state)
            {
                return state.Arguments.Item5;
            }

            internal void SetLocationPageIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? searchTerm, global::Shared.Common.Filters.LocationFilter? filter, string[] includes)> state, string[] value)
            {
                state.Arguments.Item5 = value;
                state.MarkArgumentSet(4);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location?> InvokeLocationGetFirst(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location?>(target.Location_GetFirstAsync(state.Arguments.Item1, state.Arguments.Item2));
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? GetLocationFirstOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetLocationFirstOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] GetLocationFirstIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetLocationFirstIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location?> InvokeLocationGetLast(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location?>(target.Location_GetLastAsync(state.Arguments.Item1, state.Arguments.Item2));
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? GetLocationLastOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetLocationLastOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] GetLocationLastIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetLocationLastIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, string[] value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location?> InvokeLocationGetNext(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location?>(target.Location_GetNextAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3));
            }

            internal global::System.Guid GetLocationNextId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetLocationNextId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? GetLocationNextOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetLocationNextOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] GetLocationNextIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item3;
            }

            internal void SetLocationNextIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, string[] value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location?> InvokeLocationGetPrevious(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Location?>(target.Location_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3));
            }

            internal global::System.Guid GetLocationPreviousId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item1;
            }

            internal void SetLocationPreviousId(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? GetLocationPreviousOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item2;
            }

            internal void SetLocationPreviousOrderBy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? value)
            {
                state.Arguments.Item2 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] GetLocationPreviousIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state)
            {
                return state.Arguments.Item3;
            }

            internal void SetLocationPreviousIncludes(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? orderBy, string[] includes)> state, string[] value)
            {
                state.Arguments.Item3 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> InvokeLocationAdd(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.Location_AddAsync(state.Arguments));
            }

            internal global::Shared.Common.Entities.Location GetLocationAddArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state)
            {
                return state.Arguments;
            }

            internal void SetLocationAddArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state, global::Shared.Common.Entities.Location value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> InvokeLocationUpdate(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.Location_UpdateAsync(state.Arguments));
            }

            internal global::Shared.Common.Entities.Location GetLocationUpdateArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state)
            {
                return state.Arguments;
            }

            internal void SetLocationUpdateArgument(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state, global::Shared.Common.Entities.Location value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }
        }
    }
}
#pragma warning restore
