/*
 * Entity Framework Core migration for the SQLite database of AppDbContext: applying it drops the
 * SupplierLayingHouses table, and reverting it rebuilds that table with its columns, primary key
 * and two single-column indexes.
 */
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
        // Dropping the table removes its rows too, so reverting through Down gives back an empty
        // table.
        migrationBuilder.DropTable(
            name: "SupplierLayingHouses");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // SQLite has no native Guid, DateTime or bool types, so Guids and dates are stored as TEXT
        // and IsDeleted as INTEGER.
        migrationBuilder.CreateTable(
            name: "SupplierLayingHouses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                SupplierId = table.Column<Guid>(type: "TEXT", nullable: false),
                EggProducerCode = table.Column<string>(type: "TEXT", maxLength: 10, nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                UpdatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                // Id alone forms the primary key; SupplierId gets neither a foreign key nor an
                // index here.
                table.PrimaryKey("PK_SupplierLayingHouses", x => x.Id);
            });

        // Indexes must follow CreateTable because they reference the table it creates.
        migrationBuilder.CreateIndex(
            name: "IX_SupplierLayingHouses_IsDeleted",
            table: "SupplierLayingHouses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_SupplierLayingHouses_UpdatedAt",
            table: "SupplierLayingHouses",
            column: "UpdatedAt");
    }
}
