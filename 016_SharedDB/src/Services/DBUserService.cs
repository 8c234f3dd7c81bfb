/*
 * Exposes user lookups on top of the base entity service, forwarding each one to the user
 * repository.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBUserService :
    DBBaseEntityService<User>,
    IUserService
{
    private readonly IEmployeeRepository _employeeRepository;
    private readonly IUserRepository _userRepository;
    public DBUserService(
        AppDbContext dbContext,
        IEmployeeRepository employeeRepository,
        IUserRepository userRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, userRepository, entityEventStore)
    {
        _employeeRepository = employeeRepository;
        _userRepository = userRepository;
    }

    public async Task<User?> FindByUsernameAsync(string username, string[]? includes = null)
    {
        // FindByAsync takes a property selector and a value, so username and PIN lookups share one
        // repository method.
        return await _userRepository.FindByAsync(x => x.Username, username, includes);
    }

    public async Task<User?> FindByPinCodeAsync(string pinCode, string[]? includes = null)
    {
        return await _userRepository.FindByAsync(x => x.PinCode, pinCode, includes);
    }
    /// <summary>
    /// The repository performs the existence check, with userId passed along with the PIN.
    /// </summary>
    public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId)
    {
        return await _userRepository.PinCodeExistsAsync(pinCode, userId);
    }
}
