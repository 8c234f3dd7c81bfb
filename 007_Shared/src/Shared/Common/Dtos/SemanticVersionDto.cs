namespace Shared.Common.Dtos;

/// <summary>
/// Simple DTO for transmitting semantic version strings between client and server.
/// Used in place of full VersionInfo entity to keep API responses clean and focused.
/// </summary>
public class SemanticVersionDto
{
    /// <summary>
    /// Starts as an empty string, so an unset version is sent as empty rather than null.
    /// </summary>
    public string Version { get; set; } = string.Empty;
}
