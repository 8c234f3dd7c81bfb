using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite;

/// <summary>
/// Design-time factory for the Sqlite provider. Used by `dotnet ef`.
/// </summary>
public class SqliteDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
{
    public AppDbContext CreateDbContext(string[] args)
    {
        var b = new DbContextOptionsBuilder<AppDbContext>();
        // Migrations live in this assembly rather than AppDbContext's, so the name must match this
        // project's assembly name.
        b.UseSqlite("", opts => opts.MigrationsAssembly("Migrations.Sqlite"));
        return new AppDbContext(b.Options);
    }
}
