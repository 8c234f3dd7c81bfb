/*
 * Introduces egg producer sites. Up adds nullable EggProducerSiteId columns to
 * ProductionRunSupplies and Locations, creates the EggProducerSites table with links to production
 * systems and suppliers, and indexes the new columns. Only after that does it add the foreign keys
 * from the two older tables. Down undoes the work, dropping those foreign keys first so the table
 * can go, then the indexes and the columns. Guids and timestamps are stored as TEXT and booleans
 * as INTEGER, since SQLite has no native types for them.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreateEggProducerSite : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so rows already in ProductionRunSupplies stay valid without
            // a site.
            migrationBuilder.AddColumn<Guid>(
                name: "EggProducerSiteId",
                table: "ProductionRunSupplies",
                type: "TEXT",
                nullable: true);

            // Existing locations likewise keep a null site.
            migrationBuilder.AddColumn<Guid>(
                name: "EggProducerSiteId",
                table: "Locations",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "EggProducerSites",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    EggProductionSystemId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SupplierId = table.Column<Guid>(type: "TEXT", nullable: true),
                    AltCode = table.Column<string>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    EggProducerTypeCode = table.Column<string>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggProducerSites", x => x.Id);
                    // Both links are nullable and set no onDelete, so the default NoAction applies
                    // and deleting a referenced system or supplier does not cascade to its sites.
                    table.ForeignKey(
                        name: "FK_EggProducerSites_EggProductionSystems_EggProductionSystemId",
                        column: x => x.EggProductionSystemId,
                        principalTable: "EggProductionSystems",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_EggProducerSites_Suppliers_SupplierId",
                        column: x => x.SupplierId,
                        principalTable: "Suppliers",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_EggProducerSiteId",
                table: "ProductionRunSupplies",
                column: "EggProducerSiteId");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggProducerSiteId",
                table: "Locations",
                column: "EggProducerSiteId");

            // Code is unique only among rows with IsDeleted = 0. A soft-deleted site with code A01
            // does not block a new live A01, but a second live A01 fails the insert.
            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_Code",
                table: "EggProducerSites",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_EggProductionSystemId",
                table: "EggProducerSites",
                column: "EggProductionSystemId");

            // Plain indexes on IsDeleted and UpdatedAt serve lookups that filter or order on those
            // columns.
            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_IsDeleted",
                table: "EggProducerSites",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_SupplierId",
                table: "EggProducerSites",
                column: "SupplierId");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_UpdatedAt",
                table: "EggProducerSites",
                column: "UpdatedAt");

            // The foreign keys into EggProducerSites come last because the table must exist first.
            // Like the keys above, they do not cascade.
            migrationBuilder.AddForeignKey(
                name: "FK_Locations_EggProducerSites_EggProducerSiteId",
                table: "Locations",
                column: "EggProducerSiteId",
                principalTable: "EggProducerSites",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplies_EggProducerSites_EggProducerSiteId",
                table: "ProductionRunSupplies",
                column: "EggProducerSiteId",
                principalTable: "EggProducerSites",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops these two foreign keys before the table they point at.
            migrationBuilder.DropForeignKey(
                name: "FK_Locations_EggProducerSites_EggProducerSiteId",
                table: "Locations");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplies_EggProducerSites_EggProducerSiteId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropTable(
                name: "EggProducerSites");

            // The indexes on the older tables are dropped before their columns are removed.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_EggProducerSiteId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_Locations_EggProducerSiteId",
                table: "Locations");

            migrationBuilder.DropColumn(
                name: "EggProducerSiteId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropColumn(
                name: "EggProducerSiteId",
                table: "Locations");
        }
    }
}
