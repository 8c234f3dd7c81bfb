/*
 * Locates update packages for an application type in a per-type folder under the app helper's
 * updates directory. Both lookups open every .nupkg file there as a zip package and pick one:
 * either the highest version or the one equal to the running version. A Velopack asset with a
 * generated checksum is then built from the chosen package.
 */
using Microsoft.Extensions.Logging;
using NuGet.Versioning;
using Shared.Common.Enums;
using Shared.Interfaces;
using Velopack;
using Velopack.NuGet;
using Velopack.Sources;

namespace Shared.Services;

public class VelopackService
{
    private IAppHelperService _appHelperService;
    private ILogger<VelopackService> _logger;
    private Dictionary<ApplicationType, IUpdateSource> _localSources = [];
    private Dictionary<ApplicationType, IUpdateSource> _remoteSources = [];

    public VelopackService(
        IAppHelperService appHelperService,
        ILogger<VelopackService> logger)
    {
        _appHelperService = appHelperService;
        _logger = logger;
    }
    /// <summary>
    /// Returns UpdatesDirectory joined with the application type's name, creating the folder when
    /// it is missing so the enumerations below have a directory to read.
    /// </summary>
    private string GetAppUpdateDirectory(ApplicationType applicationType)
    {
        var pkgspath = Path.Join(_appHelperService.UpdatesDirectory, applicationType.ToString());
        if (!Directory.Exists(pkgspath))
        {
            Directory.CreateDirectory(pkgspath);
        }
        return pkgspath;
    }
    public Task<VelopackAsset> GetLatestUpdatePackage(ApplicationType app, CancellationToken cancellationToken = default)
    {

        var pkgspath = GetAppUpdateDirectory(app);
        var pkgsdir = new DirectoryInfo(pkgspath);
        var latestPackage = Directory.EnumerateFiles(pkgsdir.FullName, "*.nupkg")
          .Select(pkg => new ZipPackage(pkg))
          .ToList()
          .OrderByDescending(x => x.Version)
          .FirstOrDefault();

        if (latestPackage is null)
        {
            // An empty folder yields a completed task whose result is null, whereas the
            // current-version lookup throws when nothing matches.
            return Task.FromResult<VelopackAsset>(null!);
        }

        return VelopackAsset.FromZipPackageGenerateChecksumAsync(latestPackage);
    }
    public Task<VelopackAsset> GetCurrentVersionPackage(ApplicationType app, CancellationToken cancellationToken = default)
    {

        var pkgspath = GetAppUpdateDirectory(app);
        var pkgsdir = new DirectoryInfo(pkgspath);
        // The runtime version is a NuGet version, so its normalized string is parsed into a
        // Velopack SemanticVersion to compare it with package versions.
        var currentVersion = Velopack.SemanticVersion.Parse(_appHelperService.RuntimeVersion.ToNormalizedString());
        var currentVersionPackage = Directory.EnumerateFiles(pkgsdir.FullName, "*.nupkg")
          .Select(pkg => new ZipPackage(pkg))
          .ToList()
          .FirstOrDefault(x => x.Version == currentVersion);

        if (currentVersionPackage is null)
        {
            // Only an exact version match counts, and with no such package the call throws instead
            // of returning null.
            throw new Exception("Pacote da versão atual não encontrado");
        }

        return VelopackAsset.FromZipPackageGenerateChecksumAsync(currentVersionPackage);
    }
}
