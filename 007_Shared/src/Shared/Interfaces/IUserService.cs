/*
 * Declares lookup, paging, navigation and persistence for User records. A single user can be found
 * by id, username or pin code. The First, Last, Next and Previous lookups share an optional
 * OrderCriterion list, and Next and Previous step from a current id. Add, Update and Save each
 * return a Guid, and Delete returns a bool.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IUserService
{
    Task<User?> FindByIdAsync(Guid userId, string[]? includes = null);
    Task<User?> FindByUsernameAsync(string username, string[]? includes = null);
    Task<User?> FindByPinCodeAsync(string pinCode, string[]? includes = null);
    /// <summary>
    /// Returns only a bool for the pin code and takes an optional user id, whereas
    /// FindByPinCodeAsync returns the matching user.
    /// </summary>
    Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId);

    Task<List<User>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    Task<List<User>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<User>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<User?> GetFirstAsync(List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null);
    Task<User?> GetLastAsync(List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null);
    Task<User?> GetNextAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null);
    Task<User?> GetPreviousAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null);

    Task<Guid> AddAsync(User user);
    Task<Guid> UpdateAsync(User user);
    Task<Guid> SaveAsync(User user);

    Task<bool> DeleteAsync(User user);
}
