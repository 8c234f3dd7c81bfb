using BarnEntry.Configuration;
using BarnEntry.Managers;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Reporting.Interfaces;
using Reporting.Services;
using Server.Tests;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.DbContexts;
using Shared.Data.Interfaces;
using Shared.Data.Services;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Shared.Interfaces;
using Shared.Services;
using Shared.Ui.Interfaces;

namespace BarnEntry.Tests;

/// <summary>
/// BarnEntry's sync manager over its own repositories and a local SQLite file, pulling from a real
/// Server.
/// </summary>
[Collection("server")]
public class DBSyncManagerTests(ServerFixture server)
{
    [Fact]
    public async Task APulledRowKeepsTheServersTimestampsSoTheNextPullAsksFromThere()
    {
        var (client, _) = await server.ConnectAsync();
        using var provider = BarnEntryServices(client, Path.Combine(Path.GetTempPath(), $"barnentry-{Guid.NewGuid():N}.db"));
        provider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
        var sync = provider.GetRequiredService<DBSyncManager>();
        var customers = provider.GetRequiredService<ICustomerRepository>();
        var id = await client.Hub.Customer_AddAsync(new Customer { Code = "BE-C1", Name = "Quinta da Eira", VatNumber = "501234567", IsActive = true });

        await sync.SyncCustomers();
        var onServer = await client.Hub.Customer_FindByIdAsync(id);
        var local = await customers.FindByIdAsync(id);
        Assert.Equal((onServer.CreatedAt, onServer.UpdatedAt), (local!.CreatedAt, local.UpdatedAt));

        // Stamped on the Server after the first row, but before this terminal stored its pull.
        var late = new Customer { Id = Guid.NewGuid(), Code = "BE-C2", Name = "Aviário Novo", VatNumber = "501234568", IsActive = true, CreatedAt = onServer.UpdatedAt.AddTicks(1), UpdatedAt = onServer.UpdatedAt.AddTicks(1) };
        server.Seed(late);
        await sync.SyncCustomers();
        Assert.NotNull(await customers.FindByIdAsync(late.Id!.Value));
        await client.DisconnectAsync();
    }

    /// <summary>
    /// The registrations BarnEntry's ServiceConfiguration makes for the sync, with the WPF pieces
    /// left out: every repository and DB service of Shared.DB under its interface, the keyed Api
    /// and DB variants, and the app-owned SQLite database.
    /// </summary>
    private static ServiceProvider BarnEntryServices(IApiClient client, string databasePath)
    {
        var services = new ServiceCollection().AddLogging();
        foreach (var type in typeof(DBCustomerRepository).Assembly.GetExportedTypes().Where(t => t is { IsClass: true, IsAbstract: false, ContainsGenericParameters: false }))
        {
            services.AddTransient(type);
            foreach (var contract in type.GetInterfaces().Where(i => i.Name == "I" + type.Name[2..])) services.AddTransient(contract, type);
        }
        services.AddKeyedTransient<IDocumentService, ApiDocumentService>("Api");
        services.AddKeyedTransient<IDocumentService, DBDocumentService>("DB");
        services.AddKeyedTransient<ITradeLotService, ApiTradeLotService>("Api");
        services.AddKeyedTransient<ITradeLotService, DBTradeLotService>("DB");
        services.AddTransient<IProductPackagingService, ApiProductPackagingService>();
        services.AddTransient<IReportFileService, LocalReportFileService>();
        services.AddTransient<ReportTypeService>();
        services.AddSingleton<IAppHelperService>(new AppHelperService(ApplicationType.BarnEntry, false, (NuGet.Versioning.SemanticVersion?)null));
        services.AddSingleton<IEntityEventStore, EntityEventStore>();
        services.AddSingleton<IApiClient>(client);
        services.AddSingleton<SessionManager>();
        services.AddSingleton<SettingsManager>();
        services.AddSingleton<IUIThreadHelper, CallerThread>();
        services.AddSingleton<DBSyncManager>();
        services.AddScoped<IMigrationService, EfCoreMigrationService>();
        services.AddDbContext<AppDbContext>(options => options.UseSqlite($"Data Source=\"{databasePath}\"", b => b.MigrationsAssembly("Migrations.Sqlite")));
        return services.BuildServiceProvider();
    }

    /// <summary>The test's own thread stands for BarnEntry's UI thread.</summary>
    private sealed class CallerThread : IUIThreadHelper
    {
        public void RunOnUIThread(Action action) => action();
        public Task RunOnUIThreadAsync(Action action) { action(); return Task.CompletedTask; }
        public Task RunOnUIThreadAsync(Func<Task> asyncAction) => asyncAction();
    }
}
