/*
 * The constructor converts the installer's version, reads the runtime version from the entry
 * assembly, derives every folder from BaseDirectory or its parent, picks the runtime environment
 * and creates the writable folders. The Velopack constructor only converts the version type and
 * delegates to the NuGet one. Every property is get-only and fixed after construction.
 */
using System.Reflection;
using NuGet.Versioning;
using Shared.Common.Enums;
using Shared.Interfaces;

namespace Shared.Services;

/// <summary>
/// Describes the running application. Binaries and shipped files are read from BaseDirectory; data,
/// logs, settings and downloaded updates live under PermanentDirectory, which for an installed copy
/// is the install root above the binaries folder that an update replaces, and otherwise is
/// BaseDirectory itself.
/// </summary>
public class AppHelperService : IAppHelperService
{
    /// <summary>
    /// For installed apps, which get their version from Velopack's locator.
    /// </summary>
    public AppHelperService(ApplicationType applicationType, bool hasUpdated, Velopack.SemanticVersion? installedVersion)
        : this(applicationType, hasUpdated, installedVersion is null ? null : SemanticVersion.Parse(installedVersion.ToFullString()))
    {
    }

    public AppHelperService(ApplicationType applicationType, bool hasUpdated, SemanticVersion? installedVersion)
    {
        ApplicationType = applicationType;
        // IsInstalled is taken from hasUpdated, so it also decides where PermanentDirectory points
        // and which environment is the default.
        IsInstalled = hasUpdated;
        // A null installedVersion is stored as is, so readers of InstalledVersion can see null.
        InstalledVersion = installedVersion!;
        RuntimeVersion = ReadRuntimeVersion();

        BaseDirectory = AppContext.BaseDirectory;
        // Trimming the trailing separator lets GetDirectoryName return the parent folder. For
        // example, "/opt/app/current/" becomes "/opt/app/current", whose parent "/opt/app" is the
        // permanent directory.
        var binariesDirectory = Path.TrimEndingDirectorySeparator(BaseDirectory);
        PermanentDirectory = IsInstalled ? Path.GetDirectoryName(binariesDirectory) ?? BaseDirectory : BaseDirectory;

        BaseDataDirectory = Path.Combine(BaseDirectory, "Data");
        PermanentDataDirectory = Path.Combine(PermanentDirectory, "Data");
        LogsDirectory = Path.Combine(PermanentDirectory, "Logs");
        BaseReportsDirectory = Path.Combine(BaseDirectory, "Reports");
        PermanentReportsDirectory = Path.Combine(PermanentDataDirectory, "Reports");
        UpdatesDirectory = Path.Combine(PermanentDirectory, "Updates");
        // The temp folder is separate for each application type under the system temp path, so
        // different application types do not share it.
        TempDirectory = Path.Combine(Path.GetTempPath(), applicationType.ToString());

        var environmentName = System.Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT")
            ?? System.Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
        // The environment variable wins and is matched case-insensitively. When it is unset or
        // unrecognised, an installed copy defaults to Production and any other copy to
        // Development.
        Environment = Enum.TryParse<RuntimeEnvironment>(environmentName, true, out var environment)
            ? environment
            : IsInstalled ? RuntimeEnvironment.Production : RuntimeEnvironment.Development;

        // Only the writable folders are created here; CreateDirectory leaves existing folders
        // untouched.
        foreach (var directory in new[] { PermanentDataDirectory, LogsDirectory, UpdatesDirectory, TempDirectory })
            Directory.CreateDirectory(directory);
    }

    public ApplicationType ApplicationType { get; }
    public SemanticVersion RuntimeVersion { get; }
    public Guid InstanceId { get; } = Guid.NewGuid();
    public RuntimeEnvironment Environment { get; }
    public bool IsInstalled { get; }
    public SemanticVersion InstalledVersion { get; }
    public string BaseDirectory { get; }
    public string BaseDataDirectory { get; }
    public string PermanentDirectory { get; }
    public string PermanentDataDirectory { get; }
    public string LogsDirectory { get; }
    public string BaseReportsDirectory { get; }
    public string PermanentReportsDirectory { get; }
    public string UpdatesDirectory { get; }
    public string TempDirectory { get; }

    /// <summary>
    /// The entry assembly's informational version without build metadata, else its three-part
    /// assembly version.
    /// </summary>
    private static SemanticVersion ReadRuntimeVersion()
    {
        var assembly = Assembly.GetEntryAssembly() ?? typeof(AppHelperService).Assembly;
        var informational = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        // Build metadata after '+' is dropped before parsing, so "1.4.2+abc123" parses as 1.4.2.
        // An unparsable string falls back to the assembly version.
        if (informational is not null && SemanticVersion.TryParse(informational.Split('+')[0], out var version))
            return version;

        var assemblyVersion = assembly.GetName().Version ?? new Version(0, 0, 0);
        // A Version built from two parts reports Build as -1, so Math.Max clamps it to 0; for
        // example, 2.3 becomes 2.3.0.
        return new SemanticVersion(assemblyVersion.Major, assemblyVersion.Minor, Math.Max(assemblyVersion.Build, 0));
    }
}
