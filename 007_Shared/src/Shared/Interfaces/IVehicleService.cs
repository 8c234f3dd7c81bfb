/*
 * Declares lookup, paging, navigation and persistence for Vehicle records. A single vehicle can be
 * found by id or by licence plate, and GetUpdatedSinceAsync takes a DateTime cutoff. The First,
 * Last, Next and Previous lookups share an optional OrderCriterion list, and Next and Previous
 * step from a current id. Writes go through Add, Update and Save, which return a Guid, or through
 * SaveManyAsync for a list.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IVehicleService
{
    Task<Vehicle?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, string[]? includes = null);
    Task<List<Vehicle>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Vehicle>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<List<Vehicle>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    Task<Vehicle?> GetFirstAsync(List<OrderCriterion<Vehicle>>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> GetLastAsync(List<OrderCriterion<Vehicle>>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> GetNextAsync(Guid currentId, List<OrderCriterion<Vehicle>>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Vehicle>>? orderCriteria = null, string[]? includes = null);

    Task<Guid> AddAsync(Vehicle vehicle);
    Task<Guid> UpdateAsync(Vehicle vehicle);
    Task<Guid> SaveAsync(Vehicle vehicle);

    Task<bool> DeleteAsync(Vehicle vehicle);

    /// <summary>
    /// Takes a list of vehicles and returns one SaveManyResult, the same result type that
    /// ISupplierService.SaveManyAsync returns.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Vehicle> vehicles);
}
