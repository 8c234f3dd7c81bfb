/*
 * Declares an empty manager class with only a parameterless constructor.
 */
namespace Backoffice.Managers
{
    public class BackgroundUpdateManager
    {
        public BackgroundUpdateManager()
        {
        }
    }
}
