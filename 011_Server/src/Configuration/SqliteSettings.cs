/*
 * Holds the SQLite file path and turns it into a connection string.
 */
namespace Server.Configuration;

public class SqliteSettings
{
    public string FilePath { get; set; } = string.Empty;

    public bool IsValid()
    {
        return !string.IsNullOrWhiteSpace(FilePath);
    }
    
    public string GetConnectionString(string dataDirectory)
    {
        var connectionStringPath = FilePath;
        // Relative paths resolve against dataDirectory, so "app.db" with "/data" gives "Data
        // Source=/data/app.db".
        if (!Path.IsPathRooted(connectionStringPath))
        {
            connectionStringPath = Path.Combine(dataDirectory, FilePath);
        }
	return $"Data Source={connectionStringPath}";
    }
}
