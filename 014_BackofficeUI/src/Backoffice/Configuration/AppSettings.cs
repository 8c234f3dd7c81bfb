/*
 * Holds the API host and port, terminal id and application mode that SettingsManager reads from
 * and writes to JSON.
 */
using Shared.Client.Enums;
using Shared.Client.Interfaces;

namespace Backoffice.Configuration;

/// <summary>
/// Client settings persisted as JSON.
/// </summary>
public class AppSettings : IClientSettings
{
    /// <summary>
    /// Stays empty when the JSON omits it, since loading falls back to a default instance.
    /// </summary>
    public string ApiHost { get; set; } = string.Empty;

    public int ApiPort { get; set; }

    public string TerminalId { get; set; } = string.Empty;

    public ApplicationMode ApplicationMode { get; set; }
}
