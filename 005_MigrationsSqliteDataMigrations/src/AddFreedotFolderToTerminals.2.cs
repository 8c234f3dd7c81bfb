namespace Migrations.Sqlite.Data.Migrations
{
    #pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20260511131929_AddFreedotFolderToTerminals")]
    public partial class AddFreedotFolderToTerminals : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
