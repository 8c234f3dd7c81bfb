/*
 * Supplier rows for the "Fornecedores" sheet are matched by Codigo. The Pais column carries an ISO
 * 3166 alpha-2 country code in both directions. Export loads suppliers with their Country to write
 * its Iso2 and writes an empty cell when there is none. Import resolves the code through the
 * country service. Save refuses a batch that repeats a code before anything reaches the supplier
 * service.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.ImportExport.Configurations;

public class SupplierConfiguration : MappingConfiguration<Supplier>
{
    public override string SheetLabel { get; } = "Fornecedores";

    private readonly ISupplierService _supplierService;
    private readonly ICountryService _countryService;

    public SupplierConfiguration(ISupplierService supplierService, ICountryService countryService)
    {
        _supplierService = supplierService;
        _countryService = countryService;
        // Codigo and NIF are required, Pais is the only column with a setter, and Ativo declares a
        // DefaultValue of true.
        Mappings =
        [
            new MappingItem<Supplier>
            {
                ColumnHeader = "Codigo",
                ExportSelector = s => s.Code,
                IsRequired = true
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "NIF",
                ExportSelector = s => s.VatNumber,
                IsRequired = true
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Nome",
                ExportSelector = s => s.Name
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Morada",
                ExportSelector = s => s.Address
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Localidade",
                ExportSelector = s => s.City
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "CodPostal",
                ExportSelector = s => s.PostalCode
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Pais",
                ExportSelector = c => c.Country == null ? "" : c.Country.Iso2,
                PropertySetter = async (supplier, iso2) =>
                {
                    // The code is upper-cased first, so "pt" and "PT" look up the same country. A
                    // code with no match throws and shows the text as typed.
                    var country = await _countryService.FindByIso2Async(iso2.ToUpperInvariant());
                    if (country == null)
                    {
                        throw new Exception($"Codigo de país não encontrado: {iso2}");
                    }

                    supplier.CountryId = country?.Id;
                }
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Telefone",
                ExportSelector = s => s.Phone
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Telemovel",
                ExportSelector = s => s.Mobile
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Email",
                ExportSelector = s => s.Email
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "CAE",
                ExportSelector = s => s.CAE
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Ativo",
                ExportSelector = s => s.IsActive,
                DefaultValue = true
            }
        ];
    }

    public override async Task<List<Supplier>> GetAll()
    {
        // Country is included because the Pais selector reads Country.Iso2.
        string[] includes = ["Country"];
        return await _supplierService.GetAllAsync(null, null, includes);
    }

    public override async Task<Supplier?> Find(IDictionary<string, string> rowData)
    {
        var codeMapping = FindMappingByProperty(s => s.Code)
                          ?? throw new InvalidOperationException("Code mapping not found.");

        // A missing or whitespace-only Codigo returns null before the service is called.
        if (!rowData.TryGetValue(codeMapping.ColumnHeader, out var code) || string.IsNullOrWhiteSpace(code))
        {
            return null;
        }

        return await _supplierService.FindByCodeAsync(code);
    }

    public override async Task<SaveManyResult> Save(List<Supplier> items)
    {
        // Codes are grouped with ordinal, case-sensitive equality, so "A1" and "a1" are not
        // duplicates. Null codes form their own group, so two suppliers without a code also trip
        // the check.
        var duplicateCodes = items
            .GroupBy(p => p.Code)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

        if (duplicateCodes.Any())
        {
            // For codes A1, B2, A1 the message lists A1. The whole batch is refused before any
            // supplier is saved.
            throw new Exception($"Codigo duplicados: {string.Join(", ", duplicateCodes)}");
        }
        return await _supplierService.SaveManyAsync(items);
    }
}
