#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20260511131955_AddFreedotFolderToTerminals")]
public partial class AddFreedotFolderToTerminals : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // The column is not nullable, so existing Terminals rows need a value. Each of them gets
        // the empty string.
        migrationBuilder.AddColumn<string>(
            name: "FreedotFolder",
            table: "Terminals",
            type: "nvarchar(max)",
            nullable: false,
            defaultValue: "");
    }

    /// <inheritdoc />
    protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards every stored folder value, and running Up again brings back
        // only empty strings.
        migrationBuilder.DropColumn(
            name: "FreedotFolder",
            table: "Terminals");
    }
}
