/*
 * Fetches all addresses asynchronously, with optional includes; deleted ones only when asked.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IAddressService
{
    Task<List<Address>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
