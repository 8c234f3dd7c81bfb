/*
 * Seeds a series, two customers and two suppliers named after the expected outcome, and one order
 * per party. It then filters both repositories by pending orders. Each filter value in the theory
 * must select exactly the party with that name, for customers and suppliers alike.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Repositories;

namespace Shared.DB.Tests;

/// <summary>
/// A customer (and a supplier) with a confirmed order has pending orders; one whose order is finished, or who has none, has not.
/// </summary>
public class PendingOrderFilterTests : IDisposable
{
    private readonly TestDatabase _db = new();

    public void Dispose() => _db.Dispose();

    [Theory]
    [InlineData(true, "Pendente")]
    [InlineData(false, "Servido")]
    public async Task OnlyCustomersAndSuppliersWithAConfirmedOrderHavePendingOrders(bool pending, string name)
    {
        var series = new Series { Id = Guid.NewGuid(), Code = "PO", Name = "Série", IsActive = true };
        var customers = new[] { "Pendente", "Servido" }.Select(n => new Customer { Id = Guid.NewGuid(), Code = n, VatNumber = n, Name = n, IsActive = true }).ToArray();
        var suppliers = new[] { "Pendente", "Servido" }.Select(n => new Supplier { Id = Guid.NewGuid(), Code = n, VatNumber = n, Name = n, IsActive = true }).ToArray();
        Document Order(Guid type, Guid status, Guid? customerId, Guid? supplierId) => new() { Id = Guid.NewGuid(), DocumentTypeId = type, DocumentStatusId = status, SeriesId = series.Id, Number = Random.Shared.Next(1, 1_000_000), Date = DateTime.Today, CustomerId = customerId, SupplierId = supplierId };
        // The first customer has a confirmed order and the second only a finished one; the first
        // supplier has a confirmed document of the RF type, while the second has a confirmed
        // document of the customer order type, which the supplier filter must not count.
        _db.Seed([series, .. customers, .. suppliers,
            Order(DocumentType.ECId, DocumentStatus.ConfirmedId, customers[0].Id, null), Order(DocumentType.ECId, DocumentStatus.FinishedId, customers[1].Id, null),
            Order(DocumentType.RFId, DocumentStatus.ConfirmedId, null, suppliers[0].Id), Order(DocumentType.ECId, DocumentStatus.ConfirmedId, null, suppliers[1].Id)]);

        using var context = _db.NewContext();
        var customer = await new DBCustomerRepository(context).GetAllAsync(null, new CustomerFilter { HasPendingOrders = pending }, null, false);
        var supplier = await new DBSupplierRepository(context).GetAllAsync(null, new SupplierFilter { HasPendingRequests = pending }, null, false);

        // Assert.Single fails unless exactly one party of each kind passes the filter.
        Assert.Equal((name, name), (Assert.Single(customer).Name, Assert.Single(supplier).Name));
    }
}
