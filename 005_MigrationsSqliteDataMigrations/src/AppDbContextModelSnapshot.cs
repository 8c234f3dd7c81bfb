namespace Migrations.Sqlite.Data.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(Shared.Data.DbContexts.AppDbContext))]
    partial class AppDbContextModelSnapshot : Microsoft.EntityFrameworkCore.Infrastructure.ModelSnapshot
    {
        /// <summary>
        /// EF Core tooling instantiates snapshots by reflection, needing a parameterless
        /// constructor.
        /// </summary>
        public AppDbContextModelSnapshot() { }
    }
}
