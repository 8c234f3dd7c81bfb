/*
 * Exercises the migrations maintenance commands by running the Server's command line through
 * ServerFixture.RunCommandAsync against throwaway copies of the snapshot taken right after the
 * running server migrated its database. Each test works on its own copy, so a rollback never
 * reaches the live database or another test. ListAsync runs `migrations list` and keeps only the
 * lines marked "[x] " (applied) or "[ ] " (pending), in the order printed. The rollback test
 * relies on that order: the first line is the oldest migration and the last is the newest.
 */
namespace Server.Tests;

/// <summary>
/// `migrations list` and `migrations rollback` on copies of the database the Server migrated at its start.
/// </summary>
[Collection("server")]
public class MaintenanceCommandTests(ServerFixture server)
{
    private string CopyOfMigratedDatabase()
    {
        // The copy sits in the fixture's temporary root under a GUID name, so every call gets a
        // fresh file, and the fixture removes it when it deletes that root.
        var path = Path.Combine(Path.GetDirectoryName(server.DatabasePath)!, $"copy-{Guid.NewGuid():N}.db");
        ServerFixture.BackupDatabase(server.MigratedDatabasePath, path);
        return path;
    }

    private async Task<List<string>> ListAsync(string database)
    {
        var (exitCode, output) = await server.RunCommandAsync(database, "migrations", "list");
        Assert.Equal(0, exitCode);
        // Output is stdout followed by stderr; TrimEnd drops a trailing '\r' so CRLF output still
        // matches, and any log or header lines fall out of the filter.
        return output.Split('\n').Select(l => l.TrimEnd()).Where(l => l.StartsWith("[x] ") || l.StartsWith("[ ] ")).ToList();
    }

    [Fact]
    public async Task ListShowsEveryMigrationAppliedOnTheServersDatabase()
    {
        var migrations = await ListAsync(CopyOfMigratedDatabase());

        // More than one so the rollback test still has migrations left after keeping only the
        // first.
        Assert.True(migrations.Count > 1);
        Assert.All(migrations, m => Assert.StartsWith("[x] ", m));
    }

    [Fact]
    public async Task RollbackUndoesStepsOrDownToANamedMigrationAndRejectsBadUsage()
    {
        var database = CopyOfMigratedDatabase();
        // m[4..] strips the four-character "[x] " marker, leaving the bare migration name.
        var names = (await ListAsync(database)).Select(m => m[4..]).ToList();

        // `--step 1` undoes only the newest migration, so only the last listed line turns to "[ ]
        // ".
        Assert.Equal(0, (await server.RunCommandAsync(database, "migrations", "rollback", "--step", "1")).ExitCode);
        Assert.Equal("[ ] " + names[^1], (await ListAsync(database))[^1]);
        // `--to` keeps the named migration applied and undoes everything after it, so names[0]
        // ends up as the only "[x]" line.
        Assert.Equal(0, (await server.RunCommandAsync(database, "migrations", "rollback", "--to", names[0])).ExitCode);
        Assert.Equal(["[x] " + names[0]], (await ListAsync(database)).Where(m => m.StartsWith("[x]")));
        // Exit code 2 marks usage errors (no option, a non-numeric step); 1 marks a well-formed
        // request naming a migration that does not exist.
        Assert.Equal(2, (await server.RunCommandAsync(database, "migrations", "rollback")).ExitCode);
        Assert.Equal(2, (await server.RunCommandAsync(database, "migrations", "rollback", "--step", "abc")).ExitCode);
        Assert.Equal(1, (await server.RunCommandAsync(database, "migrations", "rollback", "--to", "NoSuchMigration")).ExitCode);
    }
}
