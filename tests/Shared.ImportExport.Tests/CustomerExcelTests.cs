/*
 * Exercises customer Excel export and import through ExportService and ImportService, with a
 * substituted ICustomerService whose calls read and write the in-memory _store list. The services
 * reach the substitute only through the CustomerConfiguration registered in a MappingProvider.
 * GetAllAsync returns a snapshot of the store and FindByCodeAsync looks a customer up by code.
 * SaveManyAsync gives new ids to customers without one, adds them and reports the rest as updated.
 * Tests build a sheet either by exporting the store or with Sheet, import it, then check the store
 * and the returned id lists.
 */
using ClosedXML.Excel;
using NSubstitute;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.ImportExport.Configurations;
using Shared.ImportExport.Services;
using Shared.Interfaces;
using Xunit;

namespace Shared.ImportExport.Tests;

public class CustomerExcelTests
{
    // In-memory customer store behind the service the configuration uses.
    private readonly List<Customer> _store = [];
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so every test starts with an empty
    /// store and a freshly configured substitute.
    /// </summary>
    private readonly ICustomerService _customers = Substitute.For<ICustomerService>();
    private readonly ExportService _export;
    private readonly ImportService _import;

    public CustomerExcelTests()
    {
        _customers.GetAllAsync(Arg.Any<string?>(), Arg.Any<CustomerFilter?>(), Arg.Any<string[]?>(), Arg.Any<bool>())
            .Returns(_ => _store.ToList());
        _customers.FindByCodeAsync(Arg.Any<string>(), Arg.Any<string[]?>())
            .Returns(ci => _store.FirstOrDefault(c => c.Code == ci.ArgAt<string>(0)));
        _customers.SaveManyAsync(Arg.Any<List<Customer>>()).Returns(ci =>
        {
            var items = ci.Arg<List<Customer>>();
            // A customer counts as new exactly when its Id is null; it gets a fresh Guid and joins
            // the store. Customers that already have an Id are only reported as updated and are
            // not copied in, so the later name check passes only if the import edits the instance
            // FindByCodeAsync returned.
            var created = items.Where(c => c.Id == null).ToList();
            created.ForEach(c => { c.Id = Guid.NewGuid(); _store.Add(c); });
            // Both id lists keep the order of the items passed in.
            return new SaveManyResult(created.Select(c => c.Id!.Value).ToList(), items.Except(created).Select(c => c.Id!.Value).ToList());
        });

        var provider = new MappingProvider();
        // Created as the container does: by reflection, since the constructor fills the required Mappings.
        provider.RegisterMappingConfiguration((CustomerConfiguration)Activator.CreateInstance(typeof(CustomerConfiguration), _customers, Substitute.For<ICountryService>())!);
        _export = new ExportService(provider);
        _import = new ImportService(provider);
    }

    private static Customer NewCustomer(string code, string name) =>
        new() { Code = code, VatNumber = "5" + code.PadLeft(8, '0'), Name = name, Email = $"{code}@mail.pt", IsActive = true };

    /// <summary>
    /// Writes each array as one row from A1 down on a sheet named Clientes, shifting by one because
    /// ClosedXML cells are 1-based. The saved stream is rewound to position 0 so the import reads
    /// it from the start.
    /// </summary>
    private static MemoryStream Sheet(params string[][] rows)
    {
        using var workbook = new XLWorkbook();
        var sheet = workbook.Worksheets.Add("Clientes");
        for (var r = 0; r < rows.Length; r++)
            for (var c = 0; c < rows[r].Length; c++)
                sheet.Cell(r + 1, c + 1).Value = rows[r][c];
        var ms = new MemoryStream();
        workbook.SaveAs(ms);
        ms.Position = 0;
        return ms;
    }

    [Fact]
    public async Task Exported_customers_import_back_as_new_then_as_updates()
    {
        _store.AddRange([NewCustomer("C1", "Quinta do Sol"), NewCustomer("C2", "Mercado Central")]);
        // The export reads through GetAllAsync, and clearing the store afterwards makes the first
        // import see every row as unknown, so every row is created.
        var file = await _export.ExportAllToXlsxAsync<Customer>();
        var originals = _store.ToList();
        _store.Clear();

        var created = await _import.ImportFromXlsxAsync<Customer>(new MemoryStream(file));

        Assert.Equal(2, created.CreatedIds.Count);
        Assert.Empty(created.UpdatedIds);
        Assert.Equal(originals.Select(c => (c.Code, c.VatNumber, c.Name, c.Email, c.IsActive)),
            _store.Select(c => (c.Code, c.VatNumber, c.Name, c.Email, c.IsActive)));

        using (var workbook = new XLWorkbook(new MemoryStream(file)))
        {
            // Row 3 is the second customer under the header row, and column 3 is Nome in the
            // template order, so this renames C2.
            workbook.Worksheet(1).Cell(3, 3).Value = "Mercado Novo";
            var edited = new MemoryStream();
            workbook.SaveAs(edited);
            edited.Position = 0;

            var updated = await _import.ImportFromXlsxAsync<Customer>(edited);

            Assert.Empty(updated.CreatedIds);
            // Both codes are now in the store, so both rows count as updates, including the
            // unchanged one, and they come back in store order.
            Assert.Equal(_store.Select(c => c.Id!.Value), updated.UpdatedIds);
        }
        Assert.Equal(2, _store.Count);
        Assert.Equal("Mercado Novo", _store.Single(c => c.Code == "C2").Name);
    }

    [Fact]
    public async Task Template_has_the_headers_in_mapping_order_and_imports_nothing()
    {
        var file = await _export.ExportTemplateToXlsxAsync<Customer>();

        using var workbook = new XLWorkbook(new MemoryStream(file));
        // CellsUsed skips empty cells, so this compares the non-empty header cells in column
        // order.
        Assert.Equal(["Codigo", "NIF", "Nome", "Telefone", "Telemovel", "Email", "CAE", "Ativo"],
            workbook.Worksheet(1).Row(1).CellsUsed().Select(c => c.GetString()));
        Assert.Equal("Clientes", workbook.Worksheet(1).Name);
        // A file holding only the header row creates nothing.
        Assert.Empty((await _import.ImportFromXlsxAsync<Customer>(new MemoryStream(file))).CreatedIds);
    }

    [Fact]
    public async Task Headers_match_ignoring_case_and_spaces_and_a_missing_column_takes_its_default()
    {
        // The headers carry padding and mixed case, and there is no Ativo column, yet IsActive
        // comes out true.
        await _import.ImportFromXlsxAsync<Customer>(Sheet(["  codigo ", "nif", "NOME"], ["C7", "500000007", "Aviário"]));

        var customer = Assert.Single(_store);
        Assert.Equal(("C7", "500000007", "Aviário", true), (customer.Code, customer.VatNumber, customer.Name, customer.IsActive));
    }

    [Fact]
    public async Task A_blank_header_cell_leaves_later_columns_in_place()
    {
        // Column B has a blank header, yet NIF and Nome still bind to columns C and D, and "nota"
        // lands in none of the checked fields.
        await _import.ImportFromXlsxAsync<Customer>(Sheet(["Codigo", "", "NIF", "Nome"], ["C7", "nota", "500000007", "Aviário"]));

        var customer = Assert.Single(_store);
        Assert.Equal(("C7", "500000007", "Aviário"), (customer.Code, customer.VatNumber, customer.Name));
    }

    [Fact]
    public async Task Reading_stops_at_the_first_blank_row()
    {
        // Row 3 is blank, so C3 in row 4 is never read.
        await _import.ImportFromXlsxAsync<Customer>(Sheet(["Codigo", "NIF"], ["C1", "1"], ["", ""], ["C3", "3"]));

        Assert.Equal(["C1"], _store.Select(c => c.Code));
    }

    [Theory]
    [InlineData(new[] { "Codigo", "Nome" }, new[] { "C1", "X" }, "Required column 'NIF'")]
    [InlineData(new[] { "Codigo", "NIF" }, new[] { "C1", " " }, "Required field 'NIF' is not filled in row 2")]
    public async Task Missing_required_data_fails_the_whole_file(string[] header, string[] row, string message)
    {
        // Row 2 is the first data row, and a value of only a space counts as not filled. Both
        // cases throw before any save, which the DidNotReceiveWithAnyArgs check confirms.
        var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => _import.ImportFromXlsxAsync<Customer>(Sheet(header, row)));

        Assert.Contains(message, ex.Message);
        await _customers.DidNotReceiveWithAnyArgs().SaveManyAsync(default!);
    }

    [Fact]
    public async Task Duplicate_codes_in_one_file_are_rejected()
    {
        // ThrowsAsync<Exception> matches the exact type, so a subclass such as
        // InvalidOperationException would fail this test.
        var ex = await Assert.ThrowsAsync<Exception>(() =>
            _import.ImportFromXlsxAsync<Customer>(Sheet(["Codigo", "NIF"], ["C1", "1"], ["C1", "2"])));

        Assert.Equal("Codigo duplicados: C1", ex.Message);
        Assert.Empty(_store);
    }
}
