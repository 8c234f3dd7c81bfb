/*
 * EF Core schema migration for SQLite that adds a required text column, FreedotFolder, to the
 * Terminals table in Up and removes it again in Down.
 */
namespace Migrations.Sqlite.Data.Migrations
{
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::Shared.Data.DbContexts.AppDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20260511131929_AddFreedotFolderToTerminals")]
    public partial class AddFreedotFolderToTerminals : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in Terminals need a value; the
            // empty-string default fills them when the column is added.
            migrationBuilder.AddColumn<string>(
                name: "FreedotFolder",
                table: "Terminals",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Rolling back loses any folder values stored in this column, and reapplying Up gives
            // existing rows only the empty default.
            migrationBuilder.DropColumn(
                name: "FreedotFolder",
                table: "Terminals");
        }
    }
}
