/*
 * Holds the API host and port and the terminal id, read from and written to JSON settings files.
 */
using Shared.Client.Interfaces;

namespace BarnEntry.Configuration;

public class AppSettings : IClientSettings
{
    public int ApiPort { get; set; }
    public string ApiHost { get; set; } = string.Empty;
    public string TerminalId { get; set; } = string.Empty;
}
