/*
 * Holds SQL Server connection details, checks the required ones and builds a connection string
 * from them.
 */
namespace Server.Configuration;

public class SqlServerSettings
{
    public string Host { get; set; } = string.Empty;
    public int Port { get; set; }
    public string DatabaseName { get; set; } = string.Empty;
    public string Username { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    
    /// <summary>
    /// Username and Password are optional here; empty credentials switch to integrated security.
    /// </summary>
    public bool IsValid()
    {
        return !string.IsNullOrWhiteSpace(Host) &&
	    Port > 0 &&
	    !string.IsNullOrWhiteSpace(DatabaseName);
    }
    
    public string GetConnectionString()
    {
        // Host and port are joined with a comma, so Host "db" and Port 1433 give "Server=db,1433";
        // the server certificate is trusted without validation.
        var connectionString = $"Server={Host},{Port};Database={DatabaseName};Encrypt=True;TrustServerCertificate=True";

        // Integrated security is chosen only when both are blank; a username with an empty
        // password still uses a SQL login.
        if (string.IsNullOrWhiteSpace(Username) && string.IsNullOrWhiteSpace(Password))
        {
            // Windows Authentication
            connectionString += ";Integrated Security=True";
        }
        else
        {
            // SQL Server Authentication
            connectionString += $";User Id={Username};Password={Password}";
        }        
        return connectionString;
    }
}
