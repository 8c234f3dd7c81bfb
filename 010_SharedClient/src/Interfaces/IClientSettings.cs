/*
 * Holds the API host, port and terminal id as settable properties; the terminal id is kept as a
 * string.
 */
namespace Shared.Client.Interfaces;

public interface IClientSettings
{
    public string ApiHost { get; set; }
    public int ApiPort { get; set; }
    public string TerminalId { get; set; }
}
