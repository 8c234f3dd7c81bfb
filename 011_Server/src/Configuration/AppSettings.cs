/*
 * Groups database, API and update settings, each starting as a default instance.
 */
namespace Server.Configuration;

public class AppSettings
{
    public DatabaseSettings Database { get; set; } = new();
    public ApiSettings Api { get; set; } = new();
    public UpdateSettings Updates { get; set; } = new();
}
