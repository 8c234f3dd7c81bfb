/*
 * Carries one chunk of a file sent in pieces: flags for the first and last chunk, byte progress,
 * the encoded chunk text and a checksum.
 */
namespace Shared.Common.Network
{
    public record FileChunkResponse
    {
        public required bool IsFirst { get; set; }
        public required bool IsLast { get; set; }
        public required string FileName { get; set; }
        public required long TotalBytes { get; set; }
        public required long ProcessedBytes { get; set; }
        public required string EncodedChunk { get; set; }
        public required string Checksum { get; set; }
    }
}
