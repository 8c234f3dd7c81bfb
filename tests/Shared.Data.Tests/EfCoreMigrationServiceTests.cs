using System.Reflection;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.Data.Services;

namespace Shared.Data.Tests;

/// <summary>
/// Migrates a new SQLite file through EfCoreMigrationService and rolls it back, the way the
/// server's startup and its `migrations rollback` command do.
/// </summary>
public sealed class EfCoreMigrationServiceTests : IDisposable
{
    private readonly string _path = Path.Combine(Path.GetTempPath(), $"shared-data-tests-{Guid.NewGuid():N}.db");

    /// <summary>
    /// Pooling=False closes the file with each connection, so the file is not held open when
    /// Dispose deletes it.
    /// </summary>
    private AppDbContext NewContext(string? path = null) => new(new DbContextOptionsBuilder<AppDbContext>()
        .UseSqlite($"Data Source={path ?? _path};Pooling=False", o => o.MigrationsAssembly("Migrations.Sqlite"))
        .Options);

    private static EfCoreMigrationService Service(AppDbContext context) => new(context, NullLogger<EfCoreMigrationService>.Instance);

    public void Dispose()
    {
        SqliteConnection.ClearAllPools();
        File.Delete(_path);
    }

    [Fact]
    public void ApplyPendingMigrations_migrates_an_empty_database_to_the_current_model_with_its_seed_rows()
    {
        using var context = NewContext();
        var all = context.Database.GetMigrations().ToList();
        // Before migrating, every migration is pending.
        Assert.Equal(all, context.Database.GetPendingMigrations());

        Service(context).ApplyPendingMigrations();

        Assert.Equal(all, context.Database.GetAppliedMigrations());
        Assert.Empty(context.Database.GetPendingMigrations());
        // No pending model changes means the model snapshot in the migrations matches the current
        // model.
        Assert.False(context.Database.HasPendingModelChanges());

        // Rows the code finds by fixed id and code.
        Assert.Equal(DocumentType.GTCode, context.DocumentTypes.Single(t => t.Id == DocumentType.GTId).Code);
        Assert.Equal(DocumentStatus.DraftCode, context.DocumentStatuses.Single(s => s.Id == DocumentStatus.DraftId).Code);
        Assert.Equal(TerminalType.HandheldCode, context.TerminalTypes.Single(t => t.Id == TerminalType.HandheldId).Code);
        // Ordering by whether the code equals the second type's code puts that type last, and the
        // comparison also requires exactly these two rows.
        Assert.Equal([EggGraderType.SanovoId, EggGraderType.MobaId],
            context.EggGraderTypes.OrderBy(t => t.Code == EggGraderType.MobaCode).Select(t => t.Id!.Value).ToList());
        // All three fixed location type ids have rows.
        Assert.Equal(3, context.LocationTypes.Count(t => t.Id == LocationType.WarehouseId || t.Id == LocationType.PackingCentreId || t.Id == LocationType.EggProductionSiteId));
        Assert.Equal("packing_centre", context.LocationTypes.Single(t => t.Id == LocationType.PackingCentreId).Code);
        Assert.True(context.LocationTypes.Single(t => t.Id == LocationType.EggProductionSiteId).ProducesEggs);
        // The lot type codes are compared in the order of the ids listed.
        Assert.Equal(["rawegg", "industryEgg", "finishedProduct", "custom"],
            new[] { LotType.RawEggId, LotType.IndustryEggId, LotType.FinishedProductId, LotType.CustomId }.Select(id => context.LotTypes.Single(t => t.Id == id).Code));
        var virtualLocations = context.Locations.Where(l => l.Id == Location.ProductionId || l.Id == Location.InTransitId || l.Id == Location.BreakageLossId).ToList();
        // All three virtual locations are warehouses marked IsVirtual; the next two checks give
        // production and transit their own flags.
        Assert.Equal(3, virtualLocations.Count(l => l.IsVirtual && l.TypeId == LocationType.WarehouseId));
        Assert.True(virtualLocations.Single(l => l.Id == Location.ProductionId).IsProduction);
        Assert.True(virtualLocations.Single(l => l.Id == Location.InTransitId).IsTransit);
        Assert.Single(context.HandlingUnitTypes, t => t.Code == HandlingUnitType.PalletCode && t.IsActive);
        Assert.Single(context.LocationTypes, t => t.IsRoot);
        Assert.Single(context.Set<Company>(), c => c.Id == Guid.Empty);

        // Every document type starts in one status, and the stock helper finds a final, cancelable MS status.
        var mappings = context.DocumentTypeDocumentStatusMappings.ToList();
        // Assert.Single fails for any document type with no initial mapping or with more than one.
        Assert.All(context.DocumentTypes.ToList(), t => Assert.Single(mappings, m => m.DocumentTypeId == t.Id && m.IsInitial));
        Assert.Contains(mappings, m => m.DocumentTypeId == DocumentType.MSId && m.IsFinal && m.CanBeCanceled && m.MovesStockOut && m.MovesStockIn);
        Assert.Contains(mappings, m => m.DocumentTypeId == DocumentType.GTId && m.DocumentStatusId == DocumentStatus.InTransitId && m.MovesStockOut && !m.MovesStockIn);
        // OperationType.FromCode must accept every stored code, since Assert.All fails on an
        // exception for any type.
        Assert.All(context.DocumentTypes.ToList(), t => OperationType.FromCode(t.OperationTypeCode));

        // Each offline shipment status code has its row; shipments start open.
        var offlineStatuses = context.Set<OfflineShipmentStatus>().ToList();
        // Both sides are sorted, so the statuses must match the enum values exactly, with no extra
        // or missing code.
        Assert.Equal(Enum.GetValues<OfflineShipmentStatusCode>().Order(), offlineStatuses.Select(s => s.Code).Order());
        Assert.Equal(OfflineShipmentStatusCode.Open, Assert.Single(offlineStatuses, s => s.IsInitial).Code);

        // Every id these entities declare has its row, with the code declared beside it, and no other row.
        Assert.Equal(Declared<ProductType>(), Rows(context.ProductTypes.ToList(), t => t.Code));
        Assert.Equal(Declared<StockTrackingType>(), Rows(context.StockTrackingTypes.ToList(), t => t.Code));
        Assert.Equal(Declared<EggGrade>(), Rows(context.EggGrades.ToList(), g => g.Code));
        Assert.Equal(Declared<EggDefect>(), Rows(context.EggDefects.ToList(), d => d.Code));
        Assert.Equal(Declared<EggProductionSystem>(), Rows(context.EggProductionSystems.ToList(), s => s.Code));
        Assert.Equal(Declared<ProductionState>(), Rows(context.ProductionStates.ToList(), s => s.Code));
        Assert.Equal(Declared<TerminalScreen>(), Rows(context.TerminalScreens.ToList(), s => s.Code));
        Assert.True(context.UOM.Single(u => u.Id == UOM.BaseUnitId).IsSystemBaseUnit);
        // Both sides are sorted, so the six run status codes must be exactly the ones stored.
        Assert.Equal(new[] { ProductionRunStatus.Draft, ProductionRunStatus.Finished, ProductionRunStatus.InProgress, ProductionRunStatus.Open, ProductionRunStatus.Ready, ProductionRunStatus.Stopped }.Order(),
            context.ProductionRunStatuses.Select(s => s.Code).ToList().Order());
        Assert.Equal([ProductionRunSupplyStatus.Active, ProductionRunSupplyStatus.Waiting], context.ProductionRunSupplyStatuses.Select(s => s.Code).ToList().Order());

        // ISO 3166-1, Portugal among them.
        var countries = context.Countries.ToList();
        // Distinct two-letter codes are counted, so a duplicated country would not raise the
        // count.
        Assert.Equal(249, countries.Select(c => c.Iso2).Distinct().Count());
        Assert.Equal(("Portugal", "PRT", "620"), countries.Where(c => c.Iso2 == "PT").Select(c => (c.Name, c.Iso3, c.IsoNum)).Single());
    }

    /// <summary>
    /// The fixed ids T declares (static Guid fields named ...Id), each with its code (...Code, or the
    /// field named like the id without "Id", as EggGrade.A).
    /// </summary>
    private static List<string> Declared<T>() =>
        typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(Guid) && f.Name.EndsWith("Id"))
            .Select(f => $"{f.GetValue(null)} {(typeof(T).GetField(f.Name[..^2] + "Code") ?? typeof(T).GetField(f.Name[..^2]))!.GetValue(null)}")
            .Order().ToList();

    /// <summary>
    /// Formats each row the way Declared does, as its id, a space and its code, sorted for
    /// comparison.
    /// </summary>
    private static List<string> Rows<T>(List<T> rows, Func<T, object> code) where T : BaseDbEntity =>
        rows.Select(r => $"{r.Id} {code(r)}").Order().ToList();

    [Fact]
    public void Migrated_schema_matches_the_schema_the_model_creates()
    {
        // The model-built database goes into a second file next to the first, which the finally
        // block deletes whatever the outcome.
        var created = _path + ".created";
        try
        {
            using (var context = NewContext()) Service(context).ApplyPendingMigrations();
            // EnsureCreated builds the schema from the current model, without the migrations.
            using (var context = NewContext(created)) context.Database.EnsureCreated();

            // Schema sorts its rows, so the order in which tables, keys and indexes were created
            // does not matter.
            Assert.Equal(Schema(created), Schema(_path));
        }
        finally
        {
            File.Delete(created);
        }
    }

    [Fact]
    public void RollbackSteps_reverts_the_newest_migrations_and_they_can_be_applied_again()
    {
        using var context = NewContext();
        var service = Service(context);
        service.ApplyPendingMigrations();
        var all = context.Database.GetMigrations().ToList();

        // Six steps revert exactly the six newest migrations, which become pending again in order.
        service.RollbackSteps(6);

        Assert.Equal(all.SkipLast(6), context.Database.GetAppliedMigrations());
        Assert.Equal(all.TakeLast(6), context.Database.GetPendingMigrations());
        // SQLite rebuilt the tables without the columns those migrations added.
        Assert.DoesNotContain("Terminals.FreedotFolder", Columns(context));
        Assert.DoesNotContain("BOMs.JalmeRelUseAltPackingCenterCode", Columns(context));
        // A column from an earlier migration survives the rebuild.
        Assert.Contains("BOMs.JalmeRelCode", Columns(context));

        // The reverted migrations apply again on the rolled-back file.
        service.ApplyPendingMigrations();
        Assert.Empty(context.Database.GetPendingMigrations());
    }

    [Theory]
    [InlineData("InitialMigration")]
    [InlineData("20260401000000_InitialMigration")]
    [InlineData("createeggproducersite")]
    public void RollbackTo_keeps_the_named_migration_and_reverts_every_later_one(string target)
    {
        using var context = NewContext();
        var service = Service(context);
        service.ApplyPendingMigrations();
        var all = context.Database.GetMigrations().ToList();
        // The kept count is one past the index of the migration whose name ends with the text
        // after the target's last underscore, ignoring case. A bare name, a full id with its
        // timestamp and a lowercase name each find their migration this way.
        var kept = all.FindIndex(m => m.EndsWith(target.Split('_').Last(), StringComparison.OrdinalIgnoreCase)) + 1;

        service.RollbackTo(target);

        Assert.Equal(all.Take(kept), context.Database.GetAppliedMigrations());
    }

    [Fact]
    public void Rolling_back_every_step_leaves_an_empty_database()
    {
        using var context = NewContext();
        var service = Service(context);
        service.ApplyPendingMigrations();

        // Asking for five steps more than are applied rolls back all of them without an error.
        service.RollbackSteps(context.Database.GetAppliedMigrations().Count() + 5);

        Assert.Empty(context.Database.GetAppliedMigrations());
        // Only EF Core's own tables, whose names start with __EF, keep columns.
        Assert.DoesNotContain(Columns(context), c => !c.StartsWith("__EF"));
    }

    [Fact]
    public void Rollback_refuses_bad_targets()
    {
        using var context = NewContext();
        var service = Service(context);

        // Before any migration is applied, rolling back by steps or by name throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => service.RollbackSteps(1));
        Assert.Throws<InvalidOperationException>(() => service.RollbackTo("InitialMigration"));

        service.ApplyPendingMigrations();
        // Once migrated, zero steps is out of range and an unknown name is refused, and neither
        // call reverts anything.
        Assert.Throws<ArgumentOutOfRangeException>(() => service.RollbackSteps(0));
        Assert.Throws<InvalidOperationException>(() => service.RollbackTo("NoSuchMigration"));
        Assert.Empty(context.Database.GetPendingMigrations());
    }

    /// <summary>
    /// Lists every column of every table, EF Core's own tables included, as table.column.
    /// </summary>
    private static List<string> Columns(AppDbContext context) =>
        context.Database.SqlQueryRaw<string>(
            "SELECT m.name || '.' || p.name AS Value FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table'")
            .ToList();

    /// <summary>
    /// Tables with their columns (type, null, key), foreign keys and index definitions.
    /// </summary>
    private static List<string> Schema(string path)
    {
        // Reads the file through its own unpooled connection.
        using var connection = new SqliteConnection($"Data Source={path};Pooling=False");
        connection.Open();
        using var command = connection.CreateCommand();
        // Three parts form one list: each column with its type, not-null flag and key position,
        // each foreign key with its target and delete rule, and each index definition. The escaped
        // LIKE pattern keeps EF Core's history tables out of the columns and indexes, since an
        // unescaped underscore matches any character. Indexes that SQLite creates on its own have
        // no sql and drop out.
        command.CommandText = """
            SELECT m.name || '.' || p.name || ' ' || p.type || ' ' || p."notnull" || ' ' || p.pk FROM sqlite_master m JOIN pragma_table_info(m.name) p
            WHERE m.type = 'table' AND m.name NOT LIKE '\_\_EF%' ESCAPE '\'
            UNION ALL
            SELECT m.name || ' FK ' || f."from" || ' ' || f."table" || '.' || f."to" || ' ' || f.on_delete FROM sqlite_master m JOIN pragma_foreign_key_list(m.name) f
            WHERE m.type = 'table'
            UNION ALL
            SELECT sql FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL AND tbl_name NOT LIKE '\_\_EF%' ESCAPE '\'
            """;
        var rows = new List<string>();
        using var reader = command.ExecuteReader();
        while (reader.Read()) rows.Add(reader.GetString(0));
        // Ordinal sorting makes the comparison independent of catalog order and culture.
        rows.Sort(StringComparer.Ordinal);
        return rows;
    }
}
