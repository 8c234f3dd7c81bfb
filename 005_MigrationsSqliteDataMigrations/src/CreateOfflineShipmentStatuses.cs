/*
 * Creates the lookup table, seeds its fixed rows and then links OfflineShipments to it. The link
 * runs from OfflineShipments.OfflineShipmentStatusCode to the Code column rather than to Id, which
 * is why Code carries a unique constraint. Down removes the link before the table, then the index
 * on OfflineShipments. The lookup table's own indexes go with the table.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <summary>
    /// The offline shipment status lookup table with one row per status code, and the foreign key
    /// from each shipment's status code to it.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20261213130000_CreateOfflineShipmentStatuses")]
    public partial class CreateOfflineShipmentStatuses : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "OfflineShipmentStatuses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<int>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    IsInitial = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsFinal = table.Column<bool>(type: "INTEGER", nullable: false),
                    AllowEdit = table.Column<bool>(type: "INTEGER", nullable: false),
                    CanBeCanceled = table.Column<bool>(type: "INTEGER", nullable: false),
                    Color = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OfflineShipmentStatuses", x => x.Id);
                    // The alternate key makes Code unique, which gives the foreign key at the end
                    // of Up a column it can point at.
                    table.UniqueConstraint("AK_OfflineShipmentStatuses_Code", x => x.Code);
                });

            // The values array is two-dimensional, one row per status, with entries in the order
            // of the columns array rather than the table's, and that array type is why CA1814 is
            // suppressed. There are eight rows with codes 0 to 7. Code 2 is the only initial
            // status and the only one that allows editing and cancelling; codes 0 and 1 are final.
            // No row is deleted, and the timestamps keep DateTime's default value with no creating
            // or updating user.
            migrationBuilder.InsertData(
                table: "OfflineShipmentStatuses",
                columns: new[] { "Id", "AllowEdit", "CanBeCanceled", "Code", "Color", "CreatedAt", "CreatedByUserId", "Description", "IsDeleted", "IsFinal", "IsInitial", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("7c3d9a12-5e4b-4f81-a6d0-000000000000"), false, false, 0, "#FF6B6B", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Cancelada", false, true, false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("7c3d9a12-5e4b-4f81-a6d0-000000000001"), false, false, 1, "#4CAF50", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Terminada", false, true, false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("7c3d9a12-5e4b-4f81-a6d0-000000000002"), true, true, 2, "#28A745", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Aberta", false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("7c3d9a12-5e4b-4f81-a6d0-000000000003"), false, false, 3, "#F59E0B", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Bloqueada", false, false, false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("7c3d9a12-5e4b-4f81-a6d0-000000000004"), false, false, 4, "#007BFF", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Recebida", false, false, false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("7c3d9a12-5e4b-4f81-a6d0-000000000005"), false, false, 5, "#17A2B8", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Pronta a Sincronizar", false, false, false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("7c3d9a12-5e4b-4f81-a6d0-000000000006"), false, false, 6, "#A0AEC0", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Pendente", false, false, false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("7c3d9a12-5e4b-4f81-a6d0-000000000007"), false, false, 7, "#6C757D", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Concluída", false, false, false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // This index on the existing status code column of OfflineShipments serves the foreign
            // key added below.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_OfflineShipmentStatusCode",
                table: "OfflineShipments",
                column: "OfflineShipmentStatusCode");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentStatuses_IsDeleted",
                table: "OfflineShipmentStatuses",
                column: "IsDeleted");

            // Plain indexes on IsDeleted and UpdatedAt serve lookups that filter or order on those
            // columns.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentStatuses_UpdatedAt",
                table: "OfflineShipmentStatuses",
                column: "UpdatedAt");

            // For the key to hold, every status code already stored in OfflineShipments must be
            // one of the seeded codes 0 to 7.
            migrationBuilder.AddForeignKey(
                name: "FK_OfflineShipments_OfflineShipmentStatuses_OfflineShipmentStatusCode",
                table: "OfflineShipments",
                column: "OfflineShipmentStatusCode",
                principalTable: "OfflineShipmentStatuses",
                principalColumn: "Code");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first, since it references the table dropped next.
            migrationBuilder.DropForeignKey(
                name: "FK_OfflineShipments_OfflineShipmentStatuses_OfflineShipmentStatusCode",
                table: "OfflineShipments");

            migrationBuilder.DropTable(
                name: "OfflineShipmentStatuses");

            // This index belongs to OfflineShipments, so dropping the lookup table leaves it in
            // place, and it is dropped here on its own.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_OfflineShipmentStatusCode",
                table: "OfflineShipments");
        }
    }
}
