namespace Server.Configuration;

/// <summary>
/// Where the server fetches update packages from; empty leaves the updates folder as it is.
/// </summary>
public class UpdateSettings
{
    public string Url { get; set; } = string.Empty;
}
