/*
 * User repository with a PIN code existence check that takes an optional user id.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IUserRepository : IBaseEntityRepository<User>
{
    Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId);
}
