using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260508153308_AddPackingCentreAltCodeToLocations")]
    public partial class AddPackingCentreAltCodeToLocations : Migration
    {
        /// <summary>
        /// Empty constructor; the migration's Up and Down steps live in other parts of this partial
        /// class.
        /// </summary>
        public AddPackingCentreAltCodeToLocations()
        {
        }
    }
}
