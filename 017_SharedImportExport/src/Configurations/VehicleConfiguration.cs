/*
 * Vehicle rows for the "Viaturas" sheet have model, licence plate and active columns, and none of
 * them has a setter. Export returns every vehicle from the service with no related data. Import
 * matches rows on the Matrícula cell, and Save passes the batch to the service.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.ImportExport.Configurations;

public class VehicleConfiguration : MappingConfiguration<Vehicle>
{
    public override string SheetLabel { get; } = "Viaturas";

    private readonly IVehicleService _vehicleService;

    public VehicleConfiguration(IVehicleService vehicleService)
    {
        _vehicleService = vehicleService;
        Mappings =
        [
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Modelo",
                ExportSelector = c => c.Model
            },
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Matrícula",
                ExportSelector = c => c.LicensePlate,
                IsRequired = true
            },
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive
            },
        ];
    }

    public override async Task<List<Vehicle>> GetAll()
    {
        return await _vehicleService.GetAllAsync();
    }

    public override async Task<Vehicle?> Find(IDictionary<string, string> rowData)
    {
        var mapping = FindMappingByProperty(c => c.LicensePlate)
                      ?? throw new InvalidOperationException("License Plate mapping not found.");

        // A missing or blank Matrícula gives null without a lookup. The plate text goes to the
        // service unchanged, with no trimming or case change.
        if (!rowData.TryGetValue(mapping.ColumnHeader, out var name) || string.IsNullOrWhiteSpace(name))
        {
            return null;
        }

        return await _vehicleService.FindByLicensePlateAsync(name);
    }

    public override async Task<SaveManyResult> Save(List<Vehicle> items)
    {
        return await _vehicleService.SaveManyAsync(items);
    }
}
