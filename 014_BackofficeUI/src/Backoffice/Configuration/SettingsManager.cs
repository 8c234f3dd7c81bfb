using System.IO;
using System.Text.Json;
using Shared.Interfaces;

namespace Backoffice.Configuration;

/// <summary>
/// Loads and saves the application settings from the permanent directory,
/// copying the base settings shipped with the installation when needed.
/// </summary>
public class SettingsManager
{
    private readonly IAppHelperService _appHelperService;
    private readonly string _permanentSettingsPath;
    private readonly string _permanentEnvSettingsPath;
    private readonly string _baseSettingsPath;
    private readonly string _baseEnvSettingsPath;

    public SettingsManager(IAppHelperService appHelperService)
    {
        _appHelperService = appHelperService;
        _permanentSettingsPath = Path.Combine(_appHelperService.PermanentDirectory, "appsettings.json");
        _permanentEnvSettingsPath = Path.Combine(_appHelperService.PermanentDirectory, $"appsettings.{_appHelperService.Environment}.json");
        _baseSettingsPath = Path.Combine(_appHelperService.BaseDirectory, "appsettings.json");
        _baseEnvSettingsPath = Path.Combine(_appHelperService.BaseDirectory, $"appsettings.{_appHelperService.Environment}.json");
    }

    /// <summary>
    /// Checks whether usable settings exist in the permanent directory.
    /// </summary>
    public bool HasSettings()
    {
        // An environment file in the permanent directory always wins, even when the general file
        // is absent.
        if (File.Exists(_permanentEnvSettingsPath))
        {
            return true;
        }

        // A shipped environment file that was never copied makes the settings count as missing, so
        // LoadSettings copies it before reading the general file.
        if (File.Exists(_baseEnvSettingsPath))
        {
            return false;
        }

        // Only reached when neither directory has an environment file.
        return File.Exists(_permanentSettingsPath);
    }

    /// <summary>
    /// Copies the base settings files into the permanent directory when installed.
    /// </summary>
    /// <returns>True if the copy was performed.</returns>
    public bool CopyBaseSettings()
    {
        // When not installed, nothing is copied and the settings are read only from what already
        // exists.
        if (!_appHelperService.IsInstalled)
        {
            return false;
        }

        if (!File.Exists(_baseSettingsPath) && !File.Exists(_baseEnvSettingsPath))
        {
            return false;
        }

        // Both targets already exist, so there is nothing to copy.
        if (File.Exists(_permanentSettingsPath) && File.Exists(_permanentEnvSettingsPath))
        {
            return false;
        }

        try
        {
            // Existing permanent files are never overwritten, so user edits survive the copy.
            if (File.Exists(_baseSettingsPath) && !File.Exists(_permanentSettingsPath))
            {
                File.Copy(_baseSettingsPath, _permanentSettingsPath);
            }

            if (File.Exists(_baseEnvSettingsPath) && !File.Exists(_permanentEnvSettingsPath))
            {
                File.Copy(_baseEnvSettingsPath, _permanentEnvSettingsPath);
            }

            // True even when only one file was copied.
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Loads the settings, preferring the environment specific file.
    /// </summary>
    public AppSettings LoadSettings()
    {
        if (!HasSettings())
        {
            CopyBaseSettings();
        }

        // Checked again because the copy may have created the files.
        if (HasSettings())
        {
            string path = _permanentEnvSettingsPath;
            if (!File.Exists(path))
            {
                path = _permanentSettingsPath;
            }

            if (!File.Exists(path))
            {
                return new AppSettings();
            }

            // An empty "null" document deserializes to null, which falls back to default settings;
            // malformed JSON throws.
            return JsonSerializer.Deserialize(File.ReadAllText(path), AppSettingsJsonContext.Default.AppSettings) ?? new AppSettings();
        }

        return new AppSettings();
    }

    /// <summary>
    /// Saves the settings, preferring the environment specific file.
    /// </summary>
    public void SaveSettings(AppSettings settings)
    {
        string json = JsonSerializer.Serialize(settings, AppSettingsJsonContext.Default.AppSettings);
        // Writes to the environment file when it or a shipped environment file exists, as loading
        // then reads only that one.
        string path = _permanentEnvSettingsPath;
        if (!File.Exists(path) && !File.Exists(_baseEnvSettingsPath))
        {
            path = _permanentSettingsPath;
        }

        File.WriteAllText(path, json);
    }
}
