/*
 * Describes how employees map to the "Funcionários" sheet, and follows the same path as the other
 * configurations. Export reads through the selectors, and import matches each row on Codigo
 * through the employee service before saving the batch at once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.Interfaces;
using System.Linq;

namespace Shared.ImportExport.Configurations;

public class EmployeeConfiguration : MappingConfiguration<Employee>
{
    private readonly IEmployeeService _employeeService;
    private readonly ICountryService _countryService;
    public override string SheetLabel => "Funcionários";

    public EmployeeConfiguration(IEmployeeService employeeService, ICountryService countryService)
    {
        _employeeService = employeeService;
        _countryService = countryService;

        // Only Codigo is required, so rows may leave the name, work email and active flag blank.
        Mappings = new List<MappingItem<Employee>>
        {
            new() {
                ColumnHeader = "Codigo",
                ExportSelector = c => c.Code,
                IsRequired = true,
            },
            new() { ColumnHeader = "Nome", ExportSelector = c => c.Name },

            new() { ColumnHeader = "Email de Trabalho", ExportSelector = c => c.WorkEmail },
            new() { ColumnHeader = "Ativo", ExportSelector = c => c.IsActive },
        };
    }

    public override async Task<List<Employee>> GetAll()
    {
        // An empty includes array loads no related data, and deleted employees are left out.
        string[]? fields = [];
        return await _employeeService.GetAllAsync(includes: fields, includeDeleted: false);
    }

    public override async Task<Employee> Find(IDictionary<string, string> rowData)
    {
        // Matches the row to a stored employee through the header of the Code mapping. A missing
        // or blank code returns null, so the import creates a new employee.
        var codeMapping = FindMappingByProperty(c => c.Code) ?? throw new InvalidOperationException("Code mapping not found.");
        if (rowData.TryGetValue(codeMapping.ColumnHeader, out var code) && !string.IsNullOrWhiteSpace(code))
        {
            return await _employeeService.FindByCodeAsync(
                code,
                includes: null);
        }

        return null!;
    }

    public override async Task<SaveManyResult> Save(List<Employee> items)
    {
        // Duplicate codes in one batch stop the save with an exception that names each repeated
        // code once.
        var duplicateCodes = items.GroupBy(p => p.Code).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
        if (duplicateCodes.Any())
        {
            throw new Exception($"Codigo duplicados: {string.Join(", ", duplicateCodes)}");
        }
        return await _employeeService.SaveManyAsync(items);
    }
}
