/*
 * Runs EF Core migrations forward or back for AppDbContext. Each public method first calls
 * InitSqlKata, which builds a SqlKata QueryFactory over the context's own connection and registers
 * it with SqlKataManager, so code running inside a migration can query through SqlKata. Applying
 * walks pending migrations one target at a time; rolling back either resolves a named migration or
 * walks back a number of steps, newest first.
 */
using Dapper;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Shared.Data.DbContexts;
using Shared.Data.Interfaces;
using Shared.Data.Managers;

using SqlKata.Compilers;
using SqlKata.Execution;

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Shared.Data.Services;

public sealed class EfCoreMigrationService(AppDbContext dbContext, ILogger<EfCoreMigrationService> logger) : IMigrationService
{
    private readonly AppDbContext _dbContext = dbContext;
    private readonly ILogger<EfCoreMigrationService> _logger = logger;

    private void InitSqlKata()
    {
        var databaseFacade = _dbContext.Database;
        var efProvider = databaseFacade.ProviderName;

        var dbConn = databaseFacade.GetDbConnection();
        var connectionString = databaseFacade.GetConnectionString();

#pragma warning disable CS1503
        // Takes the segment after the last dot of the EF provider name, e.g.
        // Microsoft.EntityFrameworkCore.Sqlite gives Sqlite; any other provider throws
        // NotSupportedException below.
        var provider = efProvider?.Split('.').Last();
#pragma warning restore CS1503

        // Only used for the console line: SQL Server reports the database name, SQLite the last
        // path segment of its data source.
        var db = provider switch
        {
            "SqlServer" => dbConn.Database,
            "Sqlite" => dbConn.DataSource.Split(Path.DirectorySeparatorChar).Last(),
            _ => throw new NotSupportedException($"No SqlKata compiler for {provider}")
        };

        Compiler compiler = provider switch
        {
            "SqlServer" => new SqlServerCompiler(),
            "Sqlite" => new SqliteCompiler(),
            _ => throw new NotSupportedException($"No SqlKata compiler for {provider}")
        };

        // Dapper's type map is global, so after this DateTime parameters go out as datetime2 for
        // all Dapper use in the process.
        if (compiler is SqlServerCompiler)
        {
            SqlMapper.AddTypeMap(typeof(DateTime), DbType.DateTime2);
            SqlMapper.AddTypeMap(typeof(DateTime?), DbType.DateTime2);
        }

        var queryFactory = new QueryFactory(dbConn, compiler)
        {
            QueryTimeout = 30
        };

        // Passing the facade lets SqlKataManager.GetTransaction hand out EF's current transaction.
        SqlKataManager.SetQueryFactory(queryFactory, databaseFacade);

        Console.WriteLine($"Base de Dados: {provider}, {db}");
    }

    public void ApplyPendingMigrations()
    {
        InitSqlKata();

        var migrator = _dbContext.GetService<IMigrator>();
        var pending = _dbContext.Database.GetPendingMigrations();
        if (pending.Any())
        {
            Console.WriteLine("A correr migrações de base de dados...");

            // Migrating to each pending migration in turn applies exactly that one, so each gets
            // its own console line.
            foreach (var migration in pending)
            {
                Console.WriteLine($"A correr {migration}");
                migrator.Migrate(migration);
            }
        }
    }

    public void RollbackTo(string targetShortNameOrFullId)
    {
        InitSqlKata();

        var migrator = _dbContext.GetService<IMigrator>();
        var applied = _dbContext.Database.GetAppliedMigrations().ToList();
        if (!applied.Any())
            throw new InvalidOperationException("No applied migrations to rollback.");

        var mapping = applied
            .Select(full => (Full: full, Short: ToShortName(full)))
            .ToList();

        // Matches the short or full id ignoring case; the first applied match wins, and a default
        // tuple below means none matched.
        var match = mapping.FirstOrDefault(x =>
            x.Short.Equals(targetShortNameOrFullId, StringComparison.OrdinalIgnoreCase) ||
            x.Full.Equals(targetShortNameOrFullId, StringComparison.OrdinalIgnoreCase));

        if (match == default)
            throw new InvalidOperationException($"Migration '{targetShortNameOrFullId}' was not found among applied migrations.");

        var efTarget = match.Full;

        _logger.LogInformation("Rolling back to EF target '{EfTarget}' (user target '{UserTarget}')", efTarget, targetShortNameOrFullId);

        // Reverts every migration after the target; the target itself stays applied.
        migrator.Migrate(efTarget);

        _logger.LogInformation("Rollback complete.");
    }

    public void RollbackSteps(int steps)
    {
        InitSqlKata();

        if (steps <= 0)
            throw new ArgumentOutOfRangeException(nameof(steps), "Steps must be a positive integer.");

        var migrator = _dbContext.GetService<IMigrator>();
        var applied = _dbContext.Database.GetAppliedMigrations().ToList();
        if (!applied.Any())
            throw new InvalidOperationException("No applied migrations to rollback.");

        var latest = applied.Last();
        // Example: five applied and steps 2 give targetIndex 2, so applied[3] and applied[4] are
        // reverted; steps at or above the count reverts all of them.
        var targetIndex = applied.Count - 1 - steps;
        var migrationsToRevert = targetIndex >= 0
            ? applied.Skip(targetIndex + 1).ToList()
            : applied.ToList();

        Console.WriteLine("A reverter migrações de base de dados...");

        foreach (var migration in migrationsToRevert.AsEnumerable().Reverse())
        {
            var idx = applied.IndexOf(migration) - 1;
            // Migrating to the predecessor reverts just this migration; "0" is EF's target for
            // before the first migration.
            var previous = idx >= 0 ? applied[idx] : "0";
            Console.WriteLine($"A reverter {migration}");
            migrator.Migrate(previous);
        }

        _logger.LogInformation("Rollback {Steps} step(s) complete.", steps);
    }

    private static string ToShortName(string fullId)
    {
        // Drops the text before the first underscore: 001_Add_Users becomes Add_Users, and an id
        // with no underscore comes back unchanged.
        var parts = fullId.Split('_');
        if (parts.Length <= 1) return fullId;
        return string.Join('_', parts.Skip(1));
    }
}
