using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Hubs;
using Shared.Client.Network;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DI.Infrastructure;
using Shared.Events.Services;
using Shared.Interfaces;

namespace Server.Tests;

/// <summary>
/// One real Server (`dotnet Server.dll`, no sub-command) run from a copy of the build output in a
/// temporary folder, with settings pointing at a temporary SQLite file and a free loopback port.
/// A second copy runs the maintenance commands, since the app directory allows one instance.
/// </summary>
public sealed class ServerFixture : IAsyncLifetime
{
    private static readonly SemaphoreSlim ClientLock = new(1, 1);
    private readonly string _root = Path.Combine(Path.GetTempPath(), $"server-tests-{Guid.NewGuid():N}");
    private readonly StringBuilder _output = new();
    private Process? _server;

    public string ServerDirectory => Path.Combine(_root, "server");
    public string MaintenanceDirectory => Path.Combine(_root, "maintenance");
    public string DatabasePath => Path.Combine(_root, "server.db");
    /// <summary>
    /// A copy of the server's database as its start left it: migrated, before any test wrote to it.
    /// </summary>
    public string MigratedDatabasePath => Path.Combine(_root, "migrated.db");
    public int Port { get; private set; }

    public const string JwtSecret = "the signing key these tests give the Server in its settings";
    public HttpClient Http { get; } = new();

    public async Task InitializeAsync()
    {
        CopyBuildOutput(ServerDirectory);
        CopyBuildOutput(MaintenanceDirectory);
        Port = FreePort();
        WriteSettings(ServerDirectory, DatabasePath);
        Http.BaseAddress = new Uri($"http://127.0.0.1:{Port}");

        _server = Start(ServerDirectory, []);
        _server.OutputDataReceived += (_, e) => { lock (_output) _output.AppendLine(e.Data); };
        _server.ErrorDataReceived += (_, e) => { lock (_output) _output.AppendLine(e.Data); };
        _server.BeginOutputReadLine();
        _server.BeginErrorReadLine();

        var deadline = DateTime.UtcNow.AddSeconds(90);
        while (!Output.Contains("A utilizar a porta"))
        {
            if (_server.HasExited || DateTime.UtcNow > deadline)
                throw new InvalidOperationException("Server did not start:\n" + Output);
            await Task.Delay(200);
        }
        BackupDatabase(DatabasePath, MigratedDatabasePath);
    }

    /// <summary>
    /// The server keeps its database in WAL mode, so copies go through SQLite's backup.
    /// </summary>
    public static void BackupDatabase(string sourcePath, string targetPath)
    {
        using var source = new SqliteConnection($"Data Source={sourcePath}");
        using var target = new SqliteConnection($"Data Source={targetPath}");
        source.Open();
        source.BackupDatabase(target);
    }

    public string Output { get { lock (_output) return _output.ToString(); } }

    /// <summary>
    /// A file the server may still be writing (its log), read without blocking it.
    /// </summary>
    public static string ReadShared(string path)
    {
        using var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        return reader.ReadToEnd();
    }

    /// <summary>
    /// Runs `dotnet Server.dll args` in the maintenance copy against the given SQLite file.
    /// </summary>
    public async Task<(int ExitCode, string Output)> RunCommandAsync(string databasePath, params string[] args)
    {
        WriteSettings(MaintenanceDirectory, databasePath);
        using var process = Start(MaintenanceDirectory, args);
        var stdout = process.StandardOutput.ReadToEndAsync();
        var stderr = process.StandardError.ReadToEndAsync();
        await process.WaitForExitAsync();
        return (process.ExitCode, await stdout + await stderr);
    }

    /// <summary>
    /// A hub connection through Shared.Client's ApiClient, whose notices go to its own event store;
    /// hubClient builds another hub client over that store, as a terminal that prints does.
    /// </summary>
    public async Task<(ApiClient Client, EntityEventStore Events)> ConnectAsync(Guid? terminalId = null, Func<EntityEventStore, IApiHubClient>? hubClient = null)
    {
        var events = new EntityEventStore();
        var services = new ServiceCollection().AddSingleton<IApiHubClient>(hubClient?.Invoke(events) ?? new BaseApiHubClient(events)).BuildServiceProvider();
        var client = new ApiClient();
        await ClientLock.WaitAsync();
        try
        {
            ServiceLocator.ServiceProvider = services;
            await client.InitAsync("127.0.0.1", Port, terminalId);
        }
        finally
        {
            ClientLock.Release();
        }
        await client.ConnectAsync();
        return (client, events);
    }

    /// <summary>
    /// Inserts reference rows straight into the server's database.
    /// </summary>
    public void Seed(params BaseDbEntity[] rows)
    {
        using var context = NewContext(DatabasePath);
        context.AddRange(rows);
        context.SaveChanges();
    }

    public static AppDbContext NewContext(string path)
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite(new SqliteConnectionStringBuilder { DataSource = path }.ToString())
            .ConfigureWarnings(w => w.Ignore(RelationalEventId.PendingModelChangesWarning))
            .Options;
        return new AppDbContext(options);
    }

    public async Task DisposeAsync()
    {
        if (_server is { HasExited: false })
        {
            _server.Kill(entireProcessTree: true);
            await _server.WaitForExitAsync();
        }
        _server?.Dispose();
        Http.Dispose();
        SqliteConnection.ClearAllPools();
        try { Directory.Delete(_root, true); } catch (IOException) { }
    }

    private static Process Start(string directory, string[] args)
    {
        var info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            WorkingDirectory = directory,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.ArgumentList.Add(Path.Combine(directory, "Server.dll"));
        foreach (var arg in args) info.ArgumentList.Add(arg);
        info.Environment["ASPNETCORE_ENVIRONMENT"] = "Development";
        return Process.Start(info)!;
    }

    /// <summary>
    /// The maintenance commands never listen, so both copies can name the same port.
    /// </summary>
    private void WriteSettings(string directory, string databasePath)
    {
        var json = JsonSerializer.Serialize(new
        {
            Database = new { Provider = "sqlite", Sqlite = new { FilePath = databasePath } },
            Api = new { Port },
            Jwt = new { Secret = JwtSecret },
        });
        File.WriteAllText(Path.Combine(directory, "appsettings.json"), json);
    }

    private void CopyBuildOutput(string target)
    {
        var source = AppContext.BaseDirectory;
        foreach (var file in Directory.EnumerateFiles(source, "*", SearchOption.AllDirectories))
        {
            if (file.EndsWith(".pdb") || file.EndsWith(".xml")) continue;
            var destination = Path.Combine(target, Path.GetRelativePath(source, file));
            Directory.CreateDirectory(Path.GetDirectoryName(destination)!);
            File.Copy(file, destination);
        }
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<ServerFixture>;
