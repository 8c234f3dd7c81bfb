/*
 * An Entity Framework Core migration for AppDbContext that removes the EggProducerTypeCode column
 * from ProductionRunSupplies when applied and adds it back when reverted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422091654_RemoveEggProducerTypeCodeFromProductionRunSupplies")]
    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes every value stored in it, so reverting this migration
            // cannot bring that data back.
            migrationBuilder.DropColumn(
                name: "EggProducerTypeCode",
                table: "ProductionRunSupplies");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column comes back as nullable nvarchar(max), so existing rows can take it
            // without a default and each row holds NULL.
            migrationBuilder.AddColumn<string>(
                name: "EggProducerTypeCode",
                table: "ProductionRunSupplies",
                type: "nvarchar(max)",
                nullable: true);
        }
    }
}
