/*
 * Maps a free-text provider name to the DatabaseProvider enum and validates only the settings
 * section for that provider.
 */
using System.Text.Json.Serialization;

namespace Server.Configuration;

public enum DatabaseProvider
{
    Sqlite,
    SqlServer
}

public class DatabaseSettings
{
    public string Provider { get; set; } = string.Empty;
    /// <summary>
    /// Matching ignores case, so "SQLite" selects Sqlite; any other text, including an empty
    /// string, gives null.
    /// </summary>
    public DatabaseProvider? DatabaseProvider => Provider.ToLowerInvariant() switch
    {
        "sqlite" => Configuration.DatabaseProvider.Sqlite,
	"sqlserver" => Configuration.DatabaseProvider.SqlServer,
	_ => null
    };
    public SqliteSettings Sqlite { get; set; } = new();
    public SqlServerSettings SqlServer { get; set; } = new();
    
    public bool IsValid()
    {
        // A null provider makes the whole database configuration invalid, whatever the
        // sub-sections hold.
        return DatabaseProvider switch
        {
            Configuration.DatabaseProvider.Sqlite => Sqlite.IsValid(),
            Configuration.DatabaseProvider.SqlServer => SqlServer.IsValid(),
            _ => false
        };
    }
}
