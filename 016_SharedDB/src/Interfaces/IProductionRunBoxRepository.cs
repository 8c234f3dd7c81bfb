/*
 * Production run box repository that also supplies the next manual and simulated box codes as
 * strings.
 */
using Shared.Common.Entities;


namespace Shared.DB.Interfaces;


public interface IProductionRunBoxRepository : IBaseEntityRepository<ProductionRunBox>
{
    Task<string> GetNextManualBoxCodeAsync();
    Task<string> GetNextSimulatedBoxCodeAsync();
}
