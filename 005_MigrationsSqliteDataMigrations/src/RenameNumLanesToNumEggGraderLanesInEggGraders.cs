/*
 * An Entity Framework Core migration renames the lane-count column of the EggGraders table. Up
 * applies the rename and Down reverses it, so applying and then reverting restores the original
 * column name.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084408_RenameNumLanesToNumEggGraderLanesInEggGraders")]
    public partial class RenameNumLanesToNumEggGraderLanesInEggGraders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the stored lane counts, which dropping and re-adding the column would
            // lose.
            migrationBuilder.RenameColumn(
                name: "NumLanes",
                table: "EggGraders",
                newName: "NumEggGraderLanes");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The names are the reverse of Up's, so rolling back leaves the schema as it was
            // before this migration.
            migrationBuilder.RenameColumn(
                name: "NumEggGraderLanes",
                table: "EggGraders",
                newName: "NumLanes");
        }
    }
}
