namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;

    /// <inheritdoc />
    public partial class AddJalmeRelCodeToBOM : Migration
    {
    }
}
