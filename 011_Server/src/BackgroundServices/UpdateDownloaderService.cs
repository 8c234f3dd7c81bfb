using Server.Configuration;
using Shared.Common.Enums;
using Shared.Interfaces;
using Velopack;
using Velopack.Logging;
using Velopack.Sources;

namespace Server.BackgroundServices;

/// <summary>
/// Mirrors the newest full package of each application type from the feed at Updates.Url
/// ({Url}/{ApplicationType}) into UpdatesDirectory/{ApplicationType}, together with the feed's
/// releases index, so the server can hand it to clients and apply it to itself. Does nothing while
/// Updates.Url is not set.
/// </summary>
public class UpdateDownloaderService
{
    private readonly IAppHelperService _appHelperService;
    private readonly AppSettings _appSettings;
    private readonly ILogger<UpdateDownloaderService> _logger;

    public UpdateDownloaderService(IAppHelperService appHelperService, AppSettings appSettings, ILogger<UpdateDownloaderService> logger)
    {
        _appHelperService = appHelperService;
        _appSettings = appSettings;
        _logger = logger;
    }

    public async Task DownloadUpdatesAsync(CancellationToken cancellationToken)
    {
        // An empty or whitespace Url turns every round into a no-op, so the timer keeps running
        // with nothing to do.
        if (string.IsNullOrWhiteSpace(_appSettings.Updates.Url))
        {
            return;
        }
        // The OS short name is the channel. It picks the feed and also names the index file
        // written below.
        var channel = VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs);
        foreach (ApplicationType applicationType in Enum.GetValues<ApplicationType>())
        {
            try
            {
                var baseUrl = $"{_appSettings.Updates.Url.TrimEnd('/')}/{applicationType}";
                var source = new SimpleWebSource(baseUrl);
                var feed = await source.GetReleaseFeed(NullVelopackLogger.Instance, null, channel);
                // Only full packages are taken. MaxBy yields null on an empty feed, which skips
                // this type.
                var latest = feed.Assets.Where(a => a.Type == VelopackAssetType.Full).MaxBy(a => a.Version);
                if (latest == null)
                {
                    continue;
                }
                var directory = Path.Join(_appHelperService.UpdatesDirectory, applicationType.ToString());
                Directory.CreateDirectory(directory);
                // GetFileName keeps only the file name, so the package always lands directly in
                // this directory.
                var packagePath = Path.Join(directory, Path.GetFileName(latest.FileName));
                // An existing file ends the round for this type, and the index is not fetched
                // again.
                if (File.Exists(packagePath))
                {
                    continue;
                }
                // The package is downloaded under .partial first. The final name is used only
                // after the download finishes, which the File.Exists check relies on.
                var partialPath = packagePath + ".partial";
                await source.DownloadReleaseEntry(NullVelopackLogger.Instance, latest, partialPath, _ => { }, cancellationToken);
                File.Move(partialPath, packagePath, true);
                // The index is written after the package is in place.
                var index = await source.Downloader.DownloadString($"{baseUrl}/releases.{channel}.json");
                await File.WriteAllTextAsync(Path.Join(directory, $"releases.{channel}.json"), index, cancellationToken);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                // One failing type is logged and the loop goes on. Cancellation is not caught, so
                // it still stops the round.
                _logger.LogError(ex, "Erro ao descarregar atualização de {ApplicationType}", applicationType);
            }
        }
    }
}
