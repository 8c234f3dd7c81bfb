using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Events.Services;

namespace Shared.DB.Tests;

/// <summary>
/// A temporary SQLite file brought to the current schema by the real SQLite migrations.
/// </summary>
public sealed class TestDatabase : IDisposable
{
    private readonly string _path = Path.Combine(Path.GetTempPath(), $"shared-db-tests-{Guid.NewGuid():N}.db");
    private readonly bool _foreignKeys;

    public EntityEventStore Events { get; } = new();

    public TestDatabase(bool foreignKeys = true)
    {
        _foreignKeys = foreignKeys;
        using var context = NewContext();
        context.Database.Migrate();
    }

    public AppDbContext NewContext()
    {
        var connection = new SqliteConnectionStringBuilder { DataSource = _path, ForeignKeys = _foreignKeys }.ToString();
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite(connection, b => b.MigrationsAssembly("Migrations.Sqlite"))
            // The schema comes from the migrations; a model snapshot lagging behind the model is not
            // what these tests are about.
            .ConfigureWarnings(w => w.Ignore(RelationalEventId.PendingModelChangesWarning))
            .Options;
        return new AppDbContext(options);
    }

    /// <summary>
    /// Inserts rows straight through a context of their own, as reference data for a test.
    /// </summary>
    public void Seed(params BaseDbEntity[] rows)
    {
        using var context = NewContext();
        context.AddRange(rows);
        context.SaveChanges();
    }

    public void Dispose()
    {
        SqliteConnection.ClearAllPools();
        File.Delete(_path);
    }
}
