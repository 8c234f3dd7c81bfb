/*
 * Hub calls for password login, which returns a string, and for listing terminals.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IAuthHub
{
    Task<string> Login(string username, string password);
    Task<List<Terminal>> Terminal_GetAllAsync(string[]? includes = null);
}
