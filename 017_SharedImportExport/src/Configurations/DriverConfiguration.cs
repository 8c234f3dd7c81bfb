using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.ImportExport.Configurations;

public class DriverConfiguration : MappingConfiguration<Driver>
{
    private readonly IDriverService _driverService;
    public override string SheetLabel => "Motoristas";

    public DriverConfiguration(IDriverService driverService)
    {
        _driverService = driverService;

        // There is no code column and Find always returns null, so every imported row becomes a
        // new driver, even one exported earlier.
        Mappings = new List<MappingItem<Driver>>
        {
            new() { ColumnHeader = "Nome", ExportSelector = c => c.Name },
            new() { ColumnHeader = "Ativo", ExportSelector = c => c.IsActive },
        };
    }

    public override async Task<List<Driver>> GetAll() =>
        await _driverService.GetAllAsync(
            includes: null,
            includeDeleted: false);

    /// <summary>
    /// Always returns null, so imports never update existing drivers.
    /// </summary>
    public override async Task<Driver> Find(IDictionary<string, string> rowData)
    {
        await Task.CompletedTask;
        return null!;
    }
    public override async Task<SaveManyResult> Save(List<Driver> items)
    {
        return await _driverService.SaveManyAsync(items);
    }
}
