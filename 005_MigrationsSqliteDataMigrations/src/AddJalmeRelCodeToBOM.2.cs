namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;

    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511112717_AddJalmeRelCodeToBOM")]
    public partial class AddJalmeRelCodeToBOM : Migration
    {
    }
}
