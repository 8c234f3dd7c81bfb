/*
 * Describes how customers map to the "Clientes" sheet, with each mapping pairing a column header
 * and a property selector. Export reads rows from GetAll through these selectors. Import looks
 * each row up with Find and hands the whole batch to Save, and both go through the customer
 * service keyed on the Codigo column.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.Interfaces;
using System.Linq;

namespace Shared.ImportExport.Configurations;

public class CustomerConfiguration : MappingConfiguration<Customer>
{
    private readonly ICustomerService _customerService;
    private readonly ICountryService _countryService;
    public override string SheetLabel => "Clientes";

    public CustomerConfiguration(ICustomerService customerService, ICountryService countryService)
    {
        _customerService = customerService;
        _countryService = countryService;

        // The order of this list is the column order of the export, and every imported row must
        // have both Codigo and NIF filled.
        Mappings = new List<MappingItem<Customer>>
        {
            new() {
                ColumnHeader = "Codigo",
                ExportSelector = c => c.Code,
                IsRequired = true,
            },
            new() {
                ColumnHeader = "NIF",
                ExportSelector = c => c.VatNumber,
                IsRequired = true,
            },
            
            new() { ColumnHeader = "Nome", ExportSelector = c => c.Name },
            new() { ColumnHeader = "Telefone", ExportSelector = c => c.Phone },
            new() { ColumnHeader = "Telemovel", ExportSelector = c => c.Mobile },
            new() { ColumnHeader = "Email", ExportSelector = c => c.Email },
            new() { ColumnHeader = "CAE", ExportSelector = c => c.CAE },
            new() { ColumnHeader = "Ativo", ExportSelector = c => c.IsActive, DefaultValue = true },
        };
    }

    /// <summary>
    /// Loads the country of each customer and of each of its addresses, and leaves out deleted
    /// customers.
    /// </summary>
    public override async Task<List<Customer>> GetAll() =>
        await _customerService.GetAllAsync(
            includes: ["Country", "CustomerAddresses.Country"],
            includeDeleted: false);


    public override async Task<Customer> Find(IDictionary<string, string> rowData)
    {
        // The header comes from the Code mapping instead of a literal, so renaming Codigo keeps
        // lookup working; this throws only if no mapping selects Code.
        var codeMapping = FindMappingByProperty(c => c.Code) ?? throw new InvalidOperationException("Code mapping not found.");
        if (rowData.TryGetValue(codeMapping.ColumnHeader, out var code) && !string.IsNullOrWhiteSpace(code))
        {
            return await _customerService.FindByCodeAsync(
                code,
                includes: null);
        }

        // A missing or blank code returns null, and the import then creates a new customer.
        return null!;
    }

    public override async Task<SaveManyResult> Save(List<Customer> items)
    {
        // Rejects the whole batch before saving if two rows share a code; for example, codes C1,
        // C2, C1 give the message 'Codigo duplicados: C1'.
        var duplicateCodes = items.GroupBy(p => p.Code).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
        if (duplicateCodes.Any())
        {
            throw new Exception($"Codigo duplicados: {string.Join(", ", duplicateCodes)}");
        }
        return await _customerService.SaveManyAsync(items);
    }
}
