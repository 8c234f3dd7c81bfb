using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260512122659_AddIsJalmeRelPackagingPrintActiveToTerminals")]
    public partial class AddIsJalmeRelPackagingPrintActiveToTerminals : Migration
    {
    }
}
