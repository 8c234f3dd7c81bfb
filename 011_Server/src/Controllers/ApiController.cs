/*
 * Serves the newest full Velopack package for an application at GET
 * api/update/{applicationType}/{version?}. The application type selects a subdirectory of the
 * updates directory. That subdirectory is read as a local release feed filtered to the current OS,
 * and the highest-versioned full asset is returned as a binary download. IsWithinDirectory keeps
 * both the subdirectory and the package file under their parent.
 */
using Microsoft.AspNetCore.Mvc;
using Shared.Interfaces;
using Velopack;
using Velopack.Logging;
using Velopack.Sources;

namespace Server.Controllers;

[ApiController]
[Route("api/update")]
public class ApiController : Controller
{
    private readonly IAppHelperService _appHelperService;
    private readonly ILogger<ApiController> _logger;
    public ApiController(IAppHelperService appHelperService, ILogger<ApiController> logger)
    {
	_appHelperService = appHelperService;
	_logger = logger;
    }
    [HttpGet("{applicationType}/{version?}")]
    public async Task<IActionResult> DownloadUpdate(string applicationType, string? version)
    {
	var runtimeVersion = _appHelperService.RuntimeVersion;
	var updatesDirectory = _appHelperService.UpdatesDirectory;
	// An empty updates directory means the current working directory.
	var updatesRoot = Path.GetFullPath(string.IsNullOrEmpty(updatesDirectory) ? "." : updatesDirectory);
	var appUpdateDirectory = Path.GetFullPath(Path.Join(updatesRoot, applicationType.ToString()));
	// Rejects types such as ".." or rooted paths that resolve outside the updates root, and also
	// the root itself.
	if (!IsWithinDirectory(updatesRoot, appUpdateDirectory))
	{
	    return NotFound($"Update file for {applicationType} was not found.");
	}
        var source = new SimpleFileSource(new DirectoryInfo(appUpdateDirectory));
        var feed = await source.GetReleaseFeed(NullVelopackLogger.Instance, null, VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs));
        // If no full asset exists this throws instead of returning NotFound.
        VelopackAsset targetRelease = feed.Assets.Where(r => r.Type == VelopackAssetType.Full).MaxBy(x => x.Version) ?? throw new InvalidOperationException("No valid updates found.");
        var updatePath = Path.GetFullPath(Path.Join(appUpdateDirectory, targetRelease.FileName));
        if (!IsWithinDirectory(appUpdateDirectory, updatePath) || !System.IO.File.Exists(updatePath))
        {
            return NotFound($"Update file for {applicationType} was not found.");
        }
        string contentType = "application/octet-stream";
        return PhysicalFile(updatePath, contentType, Path.GetFileName(updatePath));
    }

    /// <summary>
    /// With base "/u", the path "/u/app" gives "app" and is accepted. "/u/../x" gives "../x", whose
    /// first segment is "..", so it is rejected. The base itself gives "." and is rejected, and a
    /// path on a different drive stays rooted and is also rejected.
    /// </summary>
    private static bool IsWithinDirectory(string baseDirectory, string path)
    {
        var relative = Path.GetRelativePath(baseDirectory, path);
        var firstSegment = relative.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)[0];
        return relative != "." && firstSegment != ".." && !Path.IsPathRooted(relative);
    }
}
