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

        // Rows are matched to existing drivers by Codigo, so a row exported earlier updates its
        // driver.
        Mappings = new List<MappingItem<Driver>>
        {
            new() { ColumnHeader = "Codigo", ExportSelector = c => c.Code, IsRequired = true },
            new() { ColumnHeader = "Nome", ExportSelector = c => c.Name },
            new() { ColumnHeader = "Ativo", ExportSelector = c => c.IsActive },
        };
    }

    public override async Task<List<Driver>> GetAll() =>
        await _driverService.GetAllAsync(
            includes: null,
            includeDeleted: false);

    /// <summary>
    /// Finds the driver by Codigo; a blank code yields null and the row is created as new.
    /// </summary>
    public override async Task<Driver> Find(IDictionary<string, string> rowData)
    {
        var codeMapping = FindMappingByProperty(c => c.Code) ?? throw new InvalidOperationException("Code mapping not found.");
        if (rowData.TryGetValue(codeMapping.ColumnHeader, out var code) && !string.IsNullOrWhiteSpace(code))
        {
            return (await _driverService.FindByCodeAsync(code))!;
        }

        return null!;
    }
    public override async Task<SaveManyResult> Save(List<Driver> items)
    {
        return await _driverService.SaveManyAsync(items);
    }
}
