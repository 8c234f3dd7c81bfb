/*
 * Base class for API services that download files. DownloadStream decodes base64 chunks into a
 * randomly named file in the helper's temp directory. It takes the size and file name from the
 * first chunk and the expected checksum from the last. It then checks a SHA-256 hex digest and
 * only after that moves the file into destinationPath.
 */
using Shared.Client.Interfaces;
using Shared.Common.Network;
using Shared.Interfaces;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Shared.Client.Services
{
	public class ApiBaseService(IAppHelperService appHelperService, IApiClient apiClient)
	{
		protected readonly IAppHelperService _appHelperService = appHelperService;
		protected readonly IApiClient _apiClient = apiClient;

		protected async Task<string> DownloadStream(IAsyncEnumerable<FileChunkResponse> stream, string destinationPath, IProgress<int>? progress = null, CancellationToken cancellationToken = default)
		{
			progress?.Report(0);

			var tempFilePath = Path.Join(_appHelperService.TempDirectory, Path.GetRandomFileName());
			string finalFileName = string.Empty;
			string checksum = string.Empty;
			File.Delete(tempFilePath);
			long totalBytes = 0;
			using (var fileStream = new BufferedStream(File.Create(tempFilePath)))
			{
				await foreach (var chunk in stream.WithCancellation(cancellationToken))
				{
					cancellationToken.ThrowIfCancellationRequested();

					byte[] buffer = Convert.FromBase64String(chunk.EncodedChunk);
					await fileStream.WriteAsync(buffer);
					if (chunk.IsFirst)
					{
						totalBytes = chunk.TotalBytes;
						finalFileName = chunk.FileName;
					}
					if (chunk.IsLast)
					{
						checksum = chunk.Checksum;
					}

					// Progress is relative to TotalBytes from the first chunk; for example,
					// ProcessedBytes 512 of 2048 gives (512*100)/2048 = 25.
					int progressPercentage = (int)((chunk.ProcessedBytes * 100) / totalBytes);
					progress?.Report(progressPercentage);
				}
			}

			string computedChecksum;
			using (SHA256 sha256 = SHA256.Create())
			{
				await using FileStream fsCheck = File.OpenRead(tempFilePath);
				// BitConverter yields dash-separated uppercase hex, so the server checksum must be
				// the same 64 uppercase characters to pass the case-sensitive comparison.
				computedChecksum = BitConverter.ToString(
					sha256.ComputeHash(fsCheck)
				).Replace("-", string.Empty);
			}

			if (checksum != computedChecksum)
				throw new Exception("Checksum mismatch");

			var finalFilePath = Path.Join(destinationPath, finalFileName);
			// The same-named file is removed first because File.Move(source, dest) throws when the
			// destination already exists.
			File.Delete(finalFilePath);
			File.Move(tempFilePath, finalFilePath);

			progress?.Report(100);

			return finalFilePath;
		}
	}
}
