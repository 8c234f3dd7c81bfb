/*
 * Checks that BarnEntry's SettingsManager reads back what it saved to PermanentDirectory, even
 * while a shipped environment file with other values sits in BaseDirectory.
 */
using BarnEntry.Configuration;
using Shared.Common.Enums;
using Shared.Services;

namespace BarnEntry.Tests;

/// <summary>
/// BarnEntry's settings as an installed copy keeps them: shipped files beside the binaries, the
/// user's own in the folder above.
/// </summary>
public class SettingsManagerTests
{
    [Fact]
    public void SettingsSavedBesideAShippedEnvironmentFileAreTheOnesLoadedBack()
    {
        var helper = new AppHelperService(ApplicationType.BarnEntry, true, (NuGet.Versioning.SemanticVersion?)null);
        var shipped = Path.Combine(helper.BaseDirectory, $"appsettings.{helper.Environment}.json");
        string[] saved = [Path.Combine(helper.PermanentDirectory, "appsettings.json"), Path.Combine(helper.PermanentDirectory, $"appsettings.{helper.Environment}.json")];
        File.WriteAllText(shipped, """{ "ApiHost": "localhost", "ApiPort": 5080, "TerminalId": "" }""");
        try
        {
            var settingsManager = new SettingsManager(helper);
            // "servidor" differs from the shipped "localhost", so the assertion shows which file
            // the load took its host from.
            settingsManager.SaveSettings(new AppSettings { ApiHost = "servidor", ApiPort = 5081, TerminalId = "5f0e1c2a-0d6b-4a53-9a43-3f1b8d2c7e10" });

            Assert.Equal("servidor", settingsManager.LoadSettings().ApiHost);
        }
        finally
        {
            // Removes the shipped file and both files a save may write; File.Delete does not throw
            // for a file that is not there.
            foreach (var file in saved.Append(shipped)) File.Delete(file);
        }
    }
}
