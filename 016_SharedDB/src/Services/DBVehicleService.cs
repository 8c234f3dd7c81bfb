/*
 * Adds a license-plate lookup to the base entity service for vehicles, and it delegates to the
 * vehicle repository.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBVehicleService :
    DBBaseEntityService<Vehicle>,
    IVehicleService
{
    private readonly IVehicleRepository _vehicleRepository;

    public DBVehicleService(
        AppDbContext dbContext,
        IVehicleRepository vehicleRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, vehicleRepository, entityEventStore)
    {
        _vehicleRepository = vehicleRepository;
    }

    public async Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, string[]? includes = null)
    {
        // Passes the plate and includes to FindByAsync using a selector on LicensePlate.
        return await _vehicleRepository.FindByAsync(x => x.LicensePlate, licensePlate, includes);
    }
}
