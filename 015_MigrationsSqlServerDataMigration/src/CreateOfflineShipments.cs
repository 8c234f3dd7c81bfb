using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [Migration("20260428112931_CreateOfflineShipments")]
    [DbContext(typeof(AppDbContext))]
    public partial class CreateOfflineShipments : Migration
    {
    }
}
