/*
 * Holds the API port; it counts as valid only when positive.
 */
namespace Server.Configuration;

public class ApiSettings
{
    public int Port { get; set; }
    
    public bool IsValid()
    {
        return Port > 0;
    }
}
