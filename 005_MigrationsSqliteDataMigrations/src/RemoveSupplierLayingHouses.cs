#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260428140404_RemoveSupplierLayingHouses")]
public partial class RemoveSupplierLayingHouses : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping the table deletes every supplier-to-laying-house link it holds, and this
        // migration copies none of those rows elsewhere first.
        migrationBuilder.DropTable(
            name: "SupplierLayingHouses");
    }
}
