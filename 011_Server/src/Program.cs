/*
 * Entry point for a self-hosted web server that serves a Blazor WebAssembly client, MVC
 * controllers and a SignalR hub, with a built-in command line for database maintenance. Main runs
 * a fixed sequence: design-time check, single-instance lock, file logging, installed-version
 * check, settings validation and web host construction. Only then does it parse the arguments.
 * With no subcommand, StartServer copies reports, applies migrations, wires the pipeline through
 * Configure and runs the host. The "migrations list" and "migrations rollback" subcommands reuse
 * the same built service container but never configure or start the pipeline. Exit codes are 0 for
 * success, 1 for failures and 2 for bad usage.
 */
using Microsoft.AspNetCore.Components.WebAssembly.Server;
using Microsoft.AspNetCore.ResponseCompression;
using Nerdbank.MessagePack;
using Nerdbank.MessagePack.SignalR;
using Serilog;
using Shared.Common;
using Shared.Common.Enums;
using Shared.Common.MessagePack;
using Shared.Data.Seeds.RecordContract;
using Shared.DI.Infrastructure;
using Server.Client.Pages;
using Server.Components;
using Server.Configuration;
using Server.Configuration.StartUp;
using Server.Hubs;
using Server.Infrastructure;
using Shared.Services;
using System.CommandLine;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;
using Shared.Data.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using Velopack;
using Velopack.Locators;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // =========================================
            // DESIGN TIME SHORT-CIRCUIT
            // =========================================
            if (EF.IsDesignTime)
            {
                // EF tooling sets the design-time flag when it loads the assembly. An empty
                // generic host is built and run, and Main returns before the lock, logging,
                // settings or web host are touched.
                var host = new HostBuilder().Build();
                host.Run();
                return 0;
            }
            
            // The lock is disposed when Main returns. A second process that cannot take ownership
            // exits with code 1 before doing any other work.
            using var singleInstanceLock = SingleInstanceLock.CreateForAppDirectory();

            if (!singleInstanceLock.HasOwnership)
            {
                Console.WriteLine("Já existe uma instancia em execução.");
                return 1;
            }

            // The launch directory is captured before the working directory is moved to the
            // executable's folder. Relative paths resolve against the executable folder from here
            // on, but the launch directory becomes the host's ContentRootPath further down.
            var startupDirectory = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

            IVelopackLocator locator = VelopackLocator.CreateDefaultForPlatform(null);
            // A non-null installed version from the Velopack locator is what marks the application
            // as installed. That version is also passed along for the mismatch check below.
            var appHelperService = new AppHelperService(ApplicationType.Server, locator.CurrentlyInstalledVersion != null, locator.CurrentlyInstalledVersion);

            // Only warnings and above are written, to a daily file in the logs directory. Each
            // file is capped at 1024³ = 1,073,741,824 bytes, and at most 31 files are kept.
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Warning()
                .WriteTo.File(
                    path: Path.Combine(appHelperService.LogsDirectory, "logfile.txt"),
                    rollingInterval: RollingInterval.Day,
                    fileSizeLimitBytes: 1024L * 1024L * 1024L,
                    retainedFileCountLimit: 31,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}"
                )
                .CreateLogger();

            // AddSerilog with no argument routes these loggers to the global Log.Logger configured
            // just above.
            var loggerFactory = new LoggerFactory().AddSerilog();

            var loggerVelopack = loggerFactory.CreateLogger<VelopackApp>();
            var programLogger = loggerFactory.CreateLogger(typeof(Program));

            // The check applies only to installed copies. A running binary whose version differs
            // from the installed one exits with 1 before any update hooks or settings are
            // processed.
            if (appHelperService.IsInstalled && appHelperService.RuntimeVersion != appHelperService.InstalledVersion)
            {
                programLogger.LogCritical($"Erro interno, differença de versões ({appHelperService.RuntimeVersion} - {appHelperService.InstalledVersion})");
                Console.WriteLine($"Erro interno, differença de versões ({appHelperService.RuntimeVersion} - {appHelperService.InstalledVersion})");
                return 1;
            }

            try
            {   
                Console.WriteLine($"Servidor Bralebex v{appHelperService.RuntimeVersion}");
                
                // Velopack's startup hooks run here. Auto-apply is off, so a downloaded update is
                // not applied on startup, and the first-run callback does nothing.
                VelopackApp.Build()
                    .SetAutoApplyOnStartup(false)
                    .OnFirstRun(_ =>
                    {
                    }).Run();
                
                var builder = WebApplication.CreateBuilder(new WebApplicationOptions
                {
                    Args = args,
                    ContentRootPath = startupDirectory,
                });
                
                // Messages in this one category below Error are suppressed. Other categories keep
                // their normal levels.
                builder.Logging.AddFilter("Microsoft.AspNetCore.Components.WebAssembly.Server.WebAssemblyComponentsEndpointOptions", LogLevel.Error);
                
                var settingsManager = new SettingsManager(appHelperService);
                var appSettings = settingsManager.LoadSettings();
                
                // Both settings sections are validated before any services are registered. An
                // invalid section stops the process with 1.
                if (!appSettings.Database.IsValid())
                {
                    Console.WriteLine("Configração Base de Dados inválida");
                    programLogger.LogInformation("Configração Base de Dados inválida");
                    return 1;
                }
                
                if (!appSettings.Api.IsValid())
                {
                    Console.WriteLine("Configração Api inválida");
                    programLogger.LogInformation("Configração Api inválida");
                    return 1;
                }
                
                // The server listens on every network interface, over plain HTTP only, on the port
                // from the settings.
                builder.WebHost.UseUrls($"http://*:{appSettings.Api.Port}");
                
                ConfigureServices(builder.Services);

                var app = builder.Build();
                
                // The static locator can only be set after Build, because the provider does not
                // exist before that. Any code resolving services through it before this line would
                // find it unset.
                ServiceLocator.ServiceProvider = app.Services;

                // When no subcommand is given, the root action runs StartServer. "migrations list"
                // and "migrations rollback" run instead of the server and return their own exit
                // codes.
                var rootCommand = new RootCommand("Bralebex Server maintenance commands");

                var migrations = new Command("migrations", "Database migration commands");

                var list = new Command("list", "List migrations (applied and pending)");
                list.SetAction(parseResult =>
                {
                    // AppDbContext is resolved from a fresh scope, and disposing the scope also
                    // disposes the context. Applied migrations are printed with "[x]" and pending
                    // ones with "[ ]".
                    using var scope = app.Services.CreateScope();
                    var dbContext = scope.ServiceProvider.GetRequiredService<AppDbContext>();

                    var applied = dbContext.Database.GetAppliedMigrations();
                    var pending = dbContext.Database.GetPendingMigrations();

                    foreach (var m in applied)
                        Console.WriteLine("[x] " + m); 
                    foreach (var m in pending)
                        Console.WriteLine("[ ] " + m);

                    return 0;
                });
                
                var rollback = new Command("rollback", "Rollback database");

                var toOpt = new System.CommandLine.Option<string>("--to")
                {
                    Description = "Migration name to roll back to"
                };

                var stepOpt = new System.CommandLine.Option<int?>("--step")
                {
                    Description = "Rollback N migrations"
                };

                rollback.Add(toOpt);
                rollback.Add(stepOpt);

                rollback.SetAction(parseResult =>
                {
                    var to = parseResult.GetValue(toOpt);          
                    var step = parseResult.GetValue(stepOpt); 

                    // Giving neither option is bad usage and returns 2. When --to is non-null it
                    // takes precedence, even if --step is also given.
                    if (string.IsNullOrWhiteSpace(to) && step is null)
                    {
                        Console.Error.WriteLine("Specify either --to <migration> or --step <n>.");
                        return 2;
                    }

                    try
                    {
                        using var scope = app.Services.CreateScope();
                        var migrationSvc = scope.ServiceProvider.GetRequiredService<IMigrationService>();

                        if (to is not null)
                            migrationSvc.RollbackTo(to);
                        else
                            migrationSvc.RollbackSteps(step!.Value);
                    }
                    catch (Exception ex)
                    {
                        // The whole exception is printed, including its stack trace and inner
                        // exceptions, and the command returns 1.
                        Console.WriteLine(ex);
                        return 1;
                    }

                    return 0;
                });

                migrations.Add(list);
                migrations.Add(rollback);
                
                rootCommand.SetAction(parseResult =>
                {
                    // The server's exit code becomes the root command's result.
                    return StartServer(app, appHelperService, programLogger);
                }); 
                
                rootCommand.Add(migrations);
                
                var parseResult = rootCommand.Parse(args);
                var exitCode = parseResult.Invoke();
                // A parse error (such as `--step abc`) is bad usage: exit 2, as the README says.
                return parseResult.Action is System.CommandLine.Invocation.ParseErrorAction ? 2 : exitCode;
            }
            catch (Exception ex)
            {
                // Anything thrown during host construction or command invocation ends up here and
                // is logged under the Velopack logger's category.
                loggerVelopack.LogError(ex, "Unhandled exception");
                Console.WriteLine($"Unhandled exception: {ex}");
                return 1;
            }
        }

        /// <summary>
        /// Runs the upgrade step before the pipeline is configured, so requests are never served
        /// against an unmigrated database. It then blocks in app.Run until the host shuts down.
        /// </summary>
        private static int StartServer(WebApplication app, AppHelperService appHelperService, ILogger programLogger)
        {
            try
            {
                // UpgradeApplication handles its own report-copy errors and terminates the process
                // on a migration error. This catch therefore only sees exceptions that escape
                // those handlers.
                UpgradeApplication(app.Services, appHelperService, programLogger);
            }
            catch (Exception ex)
            {
                programLogger.LogError(ex, "Erro ao atualizar aplicação");
                Console.WriteLine("Erro ao atualizar aplicação: " + ex.Message);
                return 1;
            }

            Configure(app, app.Services, app.Environment);

            app.Lifetime.ApplicationStarted.Register(() =>
            {
                var server = app.Services.GetRequiredService<Microsoft.AspNetCore.Hosting.Server.IServer>();
                var features = server.Features;
                var addrFeature = features.Get<Microsoft.AspNetCore.Hosting.Server.Features.IServerAddressesFeature>();

                if (addrFeature is not null)
                {
                    var ports = addrFeature.Addresses
                        .Select(a => Uri.TryCreate(a, UriKind.Absolute, out var u) ? u.Port : -1)
                        .Where(p => p > 0)
                        .Distinct();
                    
                    Console.WriteLine("A utilizar a porta " + string.Join(", ", ports));
                }
            });
            
            app.Run();
            return 0;
        }
        
        private static void ConfigureServices(IServiceCollection services)
        {
            // Shared registrations go first, then caching, MVC, SignalR, Razor components and
            // compression.
            ServiceConfiguration.ConfigureServices(services);

            services.AddResponseCaching();
            services.AddOutputCache();

            services.AddControllersWithViews();

            services.AddSignalR(hubOptions =>
            {
                hubOptions.EnableDetailedErrors = true;
                // Incoming hub messages can be up to 32 × 1024 × 1024 = 33,554,432 bytes. This
                // matches the hub's transport and application buffer sizes in Configure.
                hubOptions.MaximumReceiveMessageSize = 32 * 1024 * 1024;
                // A client is dropped after 120 seconds of silence, which is six of the 20-second
                // keep-alive intervals. Each client can run up to 10 hub invocations at once.
                hubOptions.ClientTimeoutInterval = TimeSpan.FromSeconds(120);
                hubOptions.KeepAliveInterval = TimeSpan.FromSeconds(20);
                hubOptions.MaximumParallelInvocationsPerClient = 10;
            }).AddMessagePackProtocol(MessagePackWitness.GeneratedTypeShapeProvider, new MessagePackSerializer
            {
                PerfOverSchemaStability = true,
                PreserveReferences = ReferencePreservationMode.RejectCycles,
                MaxAsyncBuffer = 10 * 1024 * 1024,
                DeserializeDefaultValues = DeserializeDefaultValuesPolicy.AllowNullValuesForNonNullableProperties
            }.WithHiFiDateTime());
            
            services.AddRazorComponents().AddInteractiveWebAssemblyComponents();

            services.AddResponseCompression(opts =>
            {
                opts.EnableForHttps = true;
                opts.Providers.Add<BrotliCompressionProvider>();
                opts.Providers.Add<GzipCompressionProvider>();
                // Brotli is listed before Gzip. The default compressible MIME types are extended
                // with JSON, WebAssembly, octet-stream and Blazor payloads, so framework downloads
                // are compressed.
                opts.MimeTypes = ResponseCompressionDefaults.MimeTypes.Concat(new[]
                {
                    "application/json",
                    "application/wasm",
                    "application/octet-stream",
                    "application/x-blazor"
                });
            });
        }
        
        public static void Configure(IApplicationBuilder app, IServiceProvider serviceProvider, IWebHostEnvironment env)
        {
            app.Use(async (ctx, next) =>
            {
                ctx.Response.OnStarting(() =>
                {
                    var ct = ctx.Response.ContentType ?? "";
                    
                    
                    if (ctx.Response.StatusCode == StatusCodes.Status200OK && ct.StartsWith("text/html", StringComparison.OrdinalIgnoreCase))
                    {
                        ctx.Response.Headers["Cache-Control"] = "no-cache";
                        
                        ctx.Response.Headers.Remove("Pragma");
                        ctx.Response.Headers.Remove("Expires");
                    }
                    
                    return Task.CompletedTask;
                });

                await next();
            });


            // These are registered before the Map below, so requests under /scan-terminal are
            // compressed too.
            app.UseWebSockets()
                .UseResponseCompression();
            if (env.IsDevelopment())
            {
                app.UseWebAssemblyDebugging();
            }
            else
            {
                app.UseExceptionHandler("/Error");
            }

            // Map moves the "/scan-terminal" prefix into PathBase, and requests under it stay in
            // this branch. They never reach the controllers or the hub mapped below.
            app.Map("/scan-terminal", appBranch =>
            {
                appBranch.UseBlazorFrameworkFiles();

                appBranch.UseStaticFiles(new StaticFileOptions
                {
                    OnPrepareResponse = ctx =>
                    {
                        // The name is lowercased so extensions match regardless of case. Files
                        // matching none of the cases below get no Cache-Control header from this
                        // callback.
                        var name = ctx.File.Name.ToLowerInvariant();
                        
                        // Scripts and stylesheets keep stable names across updates, so they always
                        // revalidate.
                        if (name.EndsWith(".js") || name.EndsWith(".css"))
                        {
                            ctx.Context.Response.Headers["Cache-Control"] = "no-cache";

                            return;
                        }

                        // Framework binaries and data files get a one-year immutable cache (31536000
                        // seconds = 365 days). This is only sound while these files are renamed or
                        // fingerprinted whenever their content changes.
                        if (name.EndsWith(".wasm") || name.EndsWith(".dat"))
                        {
                            ctx.Context.Response.Headers["Cache-Control"] = "public,max-age=31536000,immutable";

                            return;
                        }

                        if (name == "index.html")
                        {
                            ctx.Context.Response.Headers["Cache-Control"] = "no-cache";
                        }
                    }
                });

                appBranch.UseResponseCaching();
                appBranch.UseWebSockets();

                appBranch.UseRouting();
                appBranch.UseOutputCache();
                // The client assembly is added so its routable pages are found. Antiforgery is
                // disabled for these component endpoints.
                appBranch.UseEndpoints(endpoints =>
                {
                    endpoints.MapRazorComponents<Components.App>().DisableAntiforgery().AddInteractiveWebAssemblyRenderMode()
                        .AddAdditionalAssemblies(typeof(Client._Imports).Assembly);
                });
            });

            // Routing and endpoints for every request outside /scan-terminal.
            app.UseRouting();
            
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();

                endpoints.MapHub<ApiHub>("/apiHub", options =>
                {
                    // Only WebSockets is allowed, so a client that cannot open a WebSocket cannot
                    // connect to the hub. Both buffers are set to 32 MiB.
                    options.Transports = Microsoft.AspNetCore.Http.Connections.HttpTransportType.WebSockets;
                    options.TransportMaxBufferSize = 32 * 1024 * 1024;
                    options.ApplicationMaxBufferSize = 32 * 1024 * 1024;
                });
            });
        }
        
        private static void UpgradeApplication(IServiceProvider serviceProvider, IAppHelperService appHelperService, ILogger logger)
        {
            Console.WriteLine("A atualizar relatórios...");

            try
            {
                // Bundled reports are copied over the permanent copies, overwriting them. A failed
                // copy is printed and logged, but startup continues to the migrations.
                DirectoryUtil.CopyDirectory(appHelperService.BaseReportsDirectory, appHelperService.PermanentReportsDirectory,
                    overwrite: true);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao copiar relatórios");
                Console.WriteLine(ex.Message);
                logger.LogError(ex, "Erro ao copiar relatórios");
            }
            
            try
            {
                using var scope = serviceProvider.CreateScope();
                var migrationSvc = scope.ServiceProvider.GetRequiredService<IMigrationService>();

                // Pending migrations are applied in their own scope, which is disposed afterwards.
                migrationSvc.ApplyPendingMigrations();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao migrar Base de Dados: " + ex.Message);
                logger.LogError(ex, "Erro ao migrar Base de Dados");
                if (ex.InnerException != null)
                {
                    Console.WriteLine("Inner exception: " + ex.InnerException.Message);
                }

                // A migration failure ends the process immediately with code 1, after printing the
                // outer message and, if present, the inner one. It does not throw back to
                // StartServer.
                Environment.Exit(1);
            }
        }
    }
}
