#pragma warning disable CA1861

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20260422091637_RemoveEggProducerTypeCodeFromProductionRunSupplies")]

    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies : Migration
    {
    }
}
