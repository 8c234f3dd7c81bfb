namespace Migrations.Sqlite.Data.Migrations
{
    #pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
    public partial class AddFreedotFolderToTerminals : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
