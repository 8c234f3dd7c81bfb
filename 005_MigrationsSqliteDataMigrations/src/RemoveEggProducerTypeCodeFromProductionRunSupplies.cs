/*
 * Entity Framework Core migration for AppDbContext that drops the EggProducerTypeCode column from
 * ProductionRunSupplies, with Down restoring it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422091637_RemoveEggProducerTypeCodeFromProductionRunSupplies")]
    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies
        : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values held in the column are lost; Down recreates the column but not its data.
            migrationBuilder.DropColumn(
                name: "EggProducerTypeCode",
                table: "ProductionRunSupplies");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows need no default value, and each restored row reads null.
            migrationBuilder.AddColumn<string>(
                name: "EggProducerTypeCode",
                table: "ProductionRunSupplies",
                type: "TEXT",
                nullable: true);
        }
    }
}
