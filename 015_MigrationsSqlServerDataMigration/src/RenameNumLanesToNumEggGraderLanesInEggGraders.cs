/*
 * Renames the NumLanes column of the EggGraders table to NumEggGraderLanes when applied, and
 * renames it back when rolled back.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20260422084423_RenameNumLanesToNumEggGraderLanesInEggGraders")]
    public partial class RenameNumLanesToNumEggGraderLanesInEggGraders : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename rather than a drop and re-add, so values already stored in the column stay
            // in place.
            migrationBuilder.RenameColumn(
                name: "NumLanes",
                table: "EggGraders",
                newName: "NumEggGraderLanes");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Swaps the two names used in Up, so rolling back restores the column name the earlier
            // model expects.
            migrationBuilder.RenameColumn(
                name: "NumEggGraderLanes",
                table: "EggGraders",
                newName: "NumLanes");
        }
    }
}
