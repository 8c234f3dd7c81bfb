/*
 * Wraps the release-related hub calls and downloads application update packages over HTTP.
 * Versions travel as SemanticVersionDto strings. Incoming strings are parsed into NuGet
 * SemanticVersion objects, and outgoing versions are formatted with ToFullString. The download
 * streams the response into a randomly named temp file, then moves it into a packages folder under
 * the permanent directory, using the name the server sends in Content-Disposition. The hub client,
 * domain, port and directory paths come from the inherited _apiClient and _appHelperService.
 */
using Microsoft.Extensions.Logging;
using NuGet.Versioning;
using Shared.Client.Interfaces;
using Shared.Common.Dtos;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiReleaseService : ApiBaseService
{
    ILogger _logger;

    public ApiReleaseService(IAppHelperService appHelperService, IApiClient apiClient, ILogger<ApiReleaseService> logger) : base(appHelperService,
        apiClient)
    {
        _logger = logger;
    }

    public async Task<Guid> GetInstanceIdAsync()
    {
        return await _apiClient.Hub.Release_GetInstanceIdAsync();
    }

    public async Task<SemanticVersion> GetServerVersionAsync()
    {
        var semanticVersionDto = await _apiClient.Hub.Release_GetServerVersionAsync();

        // If NuGet cannot parse the version string, a plain Exception is thrown rather than a
        // default version returned.
        if (!SemanticVersion.TryParse(semanticVersionDto.Version, out var semanticVersion))
        {
            throw new Exception("Não foi possivel deserializar a versao");
        }

        return semanticVersion;
    }

    public async Task<SemanticVersion?> CheckForServerUpdatesAsync()
    {
        var semanticVersionDto = await _apiClient.Hub.Release_CheckForServerUpdatesAsync();

        // A null DTO from the hub means no update is offered, and the caller receives null.
        if (semanticVersionDto is null)
        {
            return null;
        }

        if (!SemanticVersion.TryParse(semanticVersionDto.Version, out var semanticVersion))
        {
            throw new Exception("Não foi possivel deserializar a versao");
        }

        return semanticVersion;
    }

    public async Task<bool> ApplyServerUpdateAsync(SemanticVersion semanticVersion)
    {

        // ToFullString keeps any prerelease label and build metadata, so the hub receives the
        // complete version text.
        var semanticVersionDto = new SemanticVersionDto
        {
            Version = semanticVersion.ToFullString()
        };

        return await _apiClient.Hub.Release_ApplyServerUpdateAsync(semanticVersionDto);
    }

    public async Task<string> DownloadApplicationUpdate(IProgress<int>? progress = null, CancellationToken cancellationToken = default)
    {
        // Checked before any file or network work, so a call that is already cancelled touches
        // nothing.
        cancellationToken.ThrowIfCancellationRequested();

        // <permanent directory>/packages
        var packagesDirectory = Path.Join(_appHelperService.PermanentDirectory, "packages");

        if (!Directory.Exists(packagesDirectory))
        {
            Directory.CreateDirectory(packagesDirectory);
        }

        var downloadUrl = $"http://{_apiClient.Domain}:{_apiClient.Port}/api/update/{_appHelperService.ApplicationType}";

        // A random name keeps downloads from colliding in the temp directory; the final name is
        // only known once the response headers arrive.
        var downloadFileName = Path.GetRandomFileName();

        var tempFilePath = Path.Join(_appHelperService.TempDirectory, downloadFileName);

        var finalFileName = string.Empty;
        string? savedFilePath = null;

        // File.Delete does not throw when the file is absent, so this only clears a leftover file
        // with the same name.
        File.Delete(tempFilePath);

        using (var httpClient = new HttpClient())
        {
            // ResponseHeadersRead returns as soon as the headers arrive, which lets the body be
            // streamed in chunks instead of buffered whole in memory.
            using (var response = await httpClient.GetAsync(downloadUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
            {
                response.EnsureSuccessStatusCode();

                // Both the file name and the content length are required; if either is missing the
                // download stops before anything is written.
                finalFileName = GetFileNameFromContentDisposition(response) ?? throw new Exception("Erro - resposta do servidor");

                var totalBytes = response.Content.Headers.ContentLength ??
                                 throw new Exception("Could not determine content length.");

                await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken);

                await using var fileStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write, FileShare.None,
                    bufferSize: 8192, useAsync: true);

                var buffer = new byte[8192];
                long totalBytesRead = 0;
                int bytesRead;

                while ((bytesRead = await stream.ReadAsync(buffer.AsMemory(0, buffer.Length), cancellationToken)) > 0)
                {
                    await fileStream.WriteAsync(buffer.AsMemory(0, bytesRead), cancellationToken);

                    totalBytesRead += bytesRead;

                    if (progress is not null)
                    {
                        // Multiplying before dividing keeps integer precision: 4096 of 16384 bytes
                        // gives 409600 / 16384 = 25, whereas 4096 / 16384 would truncate to 0.
                        var percent = (int)((totalBytesRead * 100) / totalBytes);

                        progress.Report(percent);
                    }
                }
            }

            // This runs after the inner using block has disposed the file stream, so the temp file
            // is no longer held open when it is moved.
            var destinationFilePath = Path.Join(packagesDirectory, finalFileName);

            // File.Move without an overwrite flag throws if the target exists, so an older package
            // with the same name is deleted first.
            if (File.Exists(destinationFilePath))
            {
                File.Delete(destinationFilePath);
            }

            File.Move(tempFilePath, destinationFilePath);

            progress?.Report(100);

            savedFilePath = destinationFilePath;
        }

        return savedFilePath;
    }

    private string? GetFileNameFromContentDisposition(HttpResponseMessage response)
    {
        if (response.Content.Headers.TryGetValues("Content-Disposition", out var values))
        {
            var disposition = values.FirstOrDefault();

            if (!string.IsNullOrEmpty(disposition) &&
                System.Net.Http.Headers.ContentDispositionHeaderValue.TryParse(disposition, out var contentDisposition))
            {
                // FileNameStar holds the extended encoded name and is preferred; FileName is the
                // plain parameter and may still carry surrounding quotes, which are trimmed next.
                var fileName = contentDisposition.FileNameStar ?? contentDisposition.FileName;
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    // Path.GetFileName drops any directory part, so a header value of
                    // "dir/setup.zip" yields setup.zip. The check below also rejects "." and "..",
                    // and a null result makes the caller throw.
                    var name = Path.GetFileName(fileName.Trim('"'));

                    if (!string.IsNullOrWhiteSpace(name) && name != "." && name != "..")
                    {
                        return name;
                    }
                }
            }
        }

        return null;
    }
}
