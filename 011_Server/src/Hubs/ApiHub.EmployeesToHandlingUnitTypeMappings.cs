/*
 * Exposes SignalR hub methods that connected clients call to read and write egg sizes, employees,
 * handling units, handling unit types, inventory figures and product-to-handling-unit-type
 * mappings. Each method forwards its arguments to the matching service field and returns that
 * service's result unchanged. The First/Last/Next/Previous methods first turn client-sent order
 * criteria into criteria typed for the entity. Write methods await the service, then notify every
 * other connected client of the affected Id without awaiting that send, so the caller gets its
 * result while the rest learn they should refresh.
 */
using Microsoft.AspNetCore.SignalR;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Server.Hubs
{
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {
        /// <summary>
        /// Returns whatever the egg size service picks as first under the given ordering. A null
        /// criteria list stays null through the conditional operator, so the service receives null
        /// rather than an empty list.
        /// </summary>
        public async Task<EggSize> EggSize_GetFirstAsync(List<SerializableOrderCriterion> serializableOrderCriterion = default, string[] includes = default)
        {
            // Each wire-level criterion is converted into an OrderCriterion typed for EggSize, in
            // the order the client sent them, so earlier entries keep priority. An empty list
            // yields an empty list.
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
            var output = await _eggSizeService.GetFirstAsync(orderCriteria, includes);
            return output;
        }

        public async Task<EggSize> EggSize_GetLastAsync(List<SerializableOrderCriterion> serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
            var output = await _eggSizeService.GetLastAsync(orderCriteria, includes);
            return output;
        }

        /// <summary>
        /// The currentId marks the position to step from. The same criteria list must be sent on
        /// every call, or Next and Previous walk a different sequence than First and Last.
        /// </summary>
        public async Task<EggSize> EggSize_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
            var output = await _eggSizeService.GetNextAsync(currentId, orderCriteria, includes);
            return output;
        }

        public async Task<EggSize> EggSize_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
            var output = await _eggSizeService.GetPreviousAsync(currentId, orderCriteria, includes);
            return output;
        }

        /// <summary>
        /// One method covers both insert and update, and the Id it returns is the one sent in the
        /// change event.
        /// </summary>
        public async Task<Guid> EggSize_SaveAsync(EggSize eggSize)
        {
            // The flag is captured before the save, so the choice of event follows what the caller
            // sent even if the save assigns an Id to the passed object. For example, an egg size
            // arriving with a null Id raises Created, while one with an Id raises Updated.
            var isNew = !eggSize.Id.HasValue;
            var output = await _eggSizeService.SaveAsync(eggSize);
            if (isNew)
            {
                // Clients.Others excludes the calling connection, which already holds the result.
                // Discarding the task means a slow or failing broadcast neither delays nor fails
                // the save response.
                _ = Clients.Others.EggSize_Created(output);
            }
            else
            {
                _ = Clients.Others.EggSize_Updated(output);
            }

            return output;
        }

        /// <summary>
        /// Returns null when the service finds no employee. The includes array defaults to null and
        /// is passed through as is.
        /// </summary>
        public async Task<Employee?> Employee_FindByIdAsync(Guid id, string[] includes = default)
        {
            var output = await _employeeService.FindByIdAsync(id, includes);
            return output;
        }

        public async Task<Employee?> Employee_FindByCodeAsync(string code, string[] includes = default)
        {
            var output = await _employeeService.FindByCodeAsync(code, includes);
            return output;
        }

        /// <summary>
        /// When includeDeleted is omitted it is false, so clients get only what the service treats
        /// as not deleted unless they ask otherwise.
        /// </summary>
        public async Task<List<Employee>> Employee_GetAllAsync(string[] includes = default, bool includeDeleted = default)
        {
            var output = await _employeeService.GetAllAsync(includes, includeDeleted);
            return output;
        }

        /// <summary>
        /// Lets a client fetch only employees changed after a time it already holds. The DateTime
        /// is passed to the service untouched, with no conversion of its kind.
        /// </summary>
        public async Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = default, bool includeDeleted = default)
        {
            var output = await _employeeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return output;
        }

        /// <summary>
        /// Page number and size reach the service unchecked, so the service defines the page base
        /// and what happens with zero or negative values.
        /// </summary>
        public async Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string? search = default, string[] includes = default)
        {
            var output = await _employeeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return output;
        }

        /// <summary>
        /// Same conversion as the egg size methods, but typed for Employee. Here the criteria
        /// parameter is declared nullable, which matches the null pass-through.
        /// </summary>
        public async Task<Employee?> Employee_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
            var output = await _employeeService.GetFirstAsync(orderCriteria, includes);
            return output;
        }

        public async Task<Employee?> Employee_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
            var output = await _employeeService.GetLastAsync(orderCriteria, includes);
            return output;
        }

        /// <summary>
        /// Returns null when the service finds no neighbour, for example when currentId already
        /// holds the last position.
        /// </summary>
        public async Task<Employee?> Employee_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
            var output = await _employeeService.GetNextAsync(currentId, orderCriteria, includes);
            return output;
        }

        public async Task<Employee?> Employee_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
            var output = await _employeeService.GetPreviousAsync(currentId, orderCriteria, includes);
            return output;
        }

        /// <summary>
        /// Employees have separate add and update methods, so no Id check is needed to pick the
        /// event; add always raises Created.
        /// </summary>
        public async Task<Guid> Employee_AddAsync(Employee employee)
        {
            var output = await _employeeService.AddAsync(employee);
            // The Id the service returns is broadcast, so other clients can load the new employee
            // by that Id.
            _ = Clients.Others.Employee_Created(output);
            return output;
        }

        public async Task<Guid> Employee_UpdateAsync(Employee employee)
        {
            var output = await _employeeService.UpdateAsync(employee);
            _ = Clients.Others.Employee_Updated(output);
            return output;
        }

        /// <summary>
        /// The event is sent whatever the returned flag is, so other clients hear of a delete even
        /// when the service reports false.
        /// </summary>
        public async Task<bool> Employee_DeleteAsync(Employee employee)
        {
            var output = await _employeeService.DeleteAsync(employee);
            // The Id is taken from the entity the caller sent, not from the service result, so
            // callers must send an employee whose Id is set.
            _ = Clients.Others.Employee_Deleted(employee.Id!.Value);
            return output;
        }

        /// <summary>
        /// The result carries the created and updated Ids separately, which lets one event describe
        /// a mixed batch.
        /// </summary>
        public async Task<SaveManyResult> Employee_SaveManyAsync(List<Employee> employees)
        {
            var output = await _employeeService.SaveManyAsync(employees);
            // The third list is always empty here, so a batch save never reports Ids in that
            // position.
            _ = Clients.Others.Employees_Changed(output.CreatedIds, output.UpdatedIds, new List<Guid>());
            return output;
        }

        public async Task<HandlingUnit?> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[] includes = default)
        {
            var output = await _handlingUnitService.FindByIdAsync(handlingUnitId, includes);
            return output;
        }

        public async Task<HandlingUnit?> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[] includes = default)
        {
            var output = await _handlingUnitService.FindByLabelCodeAsync(labelCode, includes);
            return output;
        }

        /// <summary>
        /// Search text and filter are both optional and go to the service together, which decides
        /// how they combine.
        /// </summary>
        public async Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(string? search = default, HandlingUnitFilter? filter = default, string[]? includes = default, bool includeDeleted = default)
        {
            var output = await _handlingUnitService.GetAllAsync(search, filter, includes, includeDeleted);
            return output;
        }

        /// <summary>
        /// Returns null when the service has no timestamp to give. A client can compare this value
        /// with its own before calling the updated-since method.
        /// </summary>
        public async Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(HandlingUnitFilter? filter = default, bool includeDeleted = default)
        {
            var output = await _handlingUnitService.GetLastUpdatedAtAsync(filter, includeDeleted);
            return output;
        }

        /// <summary>
        /// The same filter can be passed as in the last-updated query, so both calls judge the same
        /// set of handling units.
        /// </summary>
        public async Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = default, string[] includes = default, bool includeDeleted = default)
        {
            var output = await _handlingUnitService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
            return output;
        }

        /// <summary>
        /// Any enumerable of Ids is accepted and handed to the service unmaterialised. What the
        /// service does with unknown or duplicate Ids decides the result.
        /// </summary>
        public async Task<List<HandlingUnit>> HandlingUnit_GetByIdsAsync(IEnumerable<Guid> ids, string[] includes = default)
        {
            var output = await _handlingUnitService.GetByIdsAsync(ids, includes);
            return output;
        }

        /// <summary>
        /// Follows the same pattern as the egg size save, raising Created or Updated based on
        /// whether the incoming Id was null.
        /// </summary>
        public async Task<Guid> HandlingUnit_SaveAsync(HandlingUnit handlingUnit)
        {
            // Checked before the save for the same reason as in the egg size save.
            var isNew = !handlingUnit.Id.HasValue;
            var output = await _handlingUnitService.SaveAsync(handlingUnit);
            if (isNew)
            {
                _ = Clients.Others.HandlingUnit_Created(output);
            }
            else
            {
                _ = Clients.Others.HandlingUnit_Updated(output);
            }

            return output;
        }

        /// <summary>
        /// Unlike the single save, no event is sent to other clients, so only the caller gets the
        /// returned list.
        /// </summary>
        public async Task<List<HandlingUnit>> HandlingUnit_SyncManyAsync(List<HandlingUnit> handlingUnits)
        {
            var output = await _handlingUnitService.SyncManyAsync(handlingUnits);
            return output;
        }

        public async Task<List<HandlingUnitType>> HandlingUnitType_GetAllAsync(string[] includes = default, bool includeDeleted = default)
        {
            var output = await _handlingUnitTypeService.GetAllAsync(includes, includeDeleted);
            return output;
        }

        public async Task<HandlingUnitType?> HandlingUnitType_FindByIdAsync(Guid id, string[] includes = default)
        {
            var output = await _handlingUnitTypeService.FindByIdAsync(id, includes);
            return output;
        }

        public async Task<List<HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = default, bool includeDeleted = default)
        {
            var output = await _handlingUnitTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return output;
        }

        public async Task<PaginatedResult<HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search = default, string[] includes = default)
        {
            var output = await _handlingUnitTypeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return output;
        }

        public async Task<HandlingUnitType?> HandlingUnitType_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<HandlingUnitType>(soc)).ToList();
            var output = await _handlingUnitTypeService.GetFirstAsync(orderCriteria, includes);
            return output;
        }

        public async Task<HandlingUnitType?> HandlingUnitType_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<HandlingUnitType>(soc)).ToList();
            var output = await _handlingUnitTypeService.GetLastAsync(orderCriteria, includes);
            return output;
        }

        public async Task<HandlingUnitType?> HandlingUnitType_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<HandlingUnitType>(soc)).ToList();
            var output = await _handlingUnitTypeService.GetNextAsync(currentId, orderCriteria, includes);
            return output;
        }

        public async Task<HandlingUnitType?> HandlingUnitType_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = default, string[] includes = default)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<HandlingUnitType>(soc)).ToList();
            var output = await _handlingUnitTypeService.GetPreviousAsync(currentId, orderCriteria, includes);
            return output;
        }

        /// <summary>
        /// Add always raises Created, with the Id from the service.
        /// </summary>
        public async Task<Guid> HandlingUnitType_AddAsync(HandlingUnitType handlingUnitType)
        {
            var output = await _handlingUnitTypeService.AddAsync(handlingUnitType);
            _ = Clients.Others.HandlingUnitType_Created(output);
            return output;
        }

        public async Task<Guid> HandlingUnitType_UpdateAsync(HandlingUnitType handlingUnitType)
        {
            var output = await _handlingUnitTypeService.UpdateAsync(handlingUnitType);
            _ = Clients.Others.HandlingUnitType_Updated(output);
            return output;
        }

        /// <summary>
        /// The Id sent to other clients comes from the passed entity and is sent whether the
        /// service returns true or false.
        /// </summary>
        public async Task<bool> HandlingUnitType_DeleteAsync(HandlingUnitType handlingUnitType)
        {
            var output = await _handlingUnitTypeService.DeleteAsync(handlingUnitType);
            _ = Clients.Others.HandlingUnitType_Deleted(handlingUnitType.Id!.Value);
            return output;
        }

        /// <summary>
        /// Both flags default to true, unlike the other boolean options in this hub, which default
        /// to false. A client that omits them gets negative levels and operational-unit quantities.
        /// </summary>
        public async Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter? filter = default, bool includeNegative = true, bool useOperationalUom = true)
        {
            var output = await _inventoryService.GetStockLevelsAsync(filter, includeNegative, useOperationalUom);
            return output;
        }

        /// <summary>
        /// The product type is optional. When it is null, the service decides whether every product
        /// in the location counts.
        /// </summary>
        public async Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId = default, string[] includes = default)
        {
            var output = await _inventoryService.GetHandlingUnitsInLocationAsync(locationId, productTypeId, includes);
            return output;
        }

        public async Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter? filter = default)
        {
            var output = await _inventoryService.GetStockHistoryAsync(filter);
            return output;
        }

        public async Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId)
        {
            var output = await _inventoryService.GetStockBalanceAsync(productId);
            return output;
        }

        /// <summary>
        /// Returns a map from Guid to decimal quantity as the service computes it for the filter.
        /// </summary>
        public async Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter? filter = default)
        {
            var output = await _inventoryService.GetCurrentStockForProductsAsync(filter);
            return output;
        }

        /// <summary>
        /// Returns one ProductQuantity per entry the service produces, so unlike the map form it
        /// can carry packaging as well as product.
        /// </summary>
        public async Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = default)
        {
            var output = await _inventoryService.GetCurrentStockForProductsAndPackagingsAsync(filter);
            return output;
        }

        /// <summary>
        /// Takes search, filter, includes and the deleted flag in that order, the same shape as the
        /// handling unit list query.
        /// </summary>
        public async Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(string? search = default, ProductHandlingUnitTypeMappingFilter? filter = default, string[] includes = default, bool includeDeleted = default)
        {
            var output = await _productHandlingUnitTypeMappingService.GetAllAsync(search, filter, includes, includeDeleted);
            return output;
        }

        public async Task<ProductHandlingUnitTypeMapping?> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[] includes = default)
        {
            var output = await _productHandlingUnitTypeMappingService.FindByIdAsync(id, includes);
            return output;
        }

        public async Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = default, bool includeDeleted = default)
        {
            var output = await _productHandlingUnitTypeMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return output;
        }

        public async Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string? search = default, string[] includes = default)
        {
            var output = await _productHandlingUnitTypeMappingService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return output;
        }

        /// <summary>
        /// Mappings have no update or delete methods on this hub, so Created is the only event sent
        /// for them.
        /// </summary>
        public async Task<Guid> ProductHandlingUnitTypeMapping_AddAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
        {
            // The service result is returned to the caller and also broadcast, so both see the
            // same Id.
            var output = await _productHandlingUnitTypeMappingService.AddAsync(productHandlingUnitTypeMapping);
            _ = Clients.Others.ProductHandlingUnitTypeMapping_Created(output);
            return output;
        }
    }
}
