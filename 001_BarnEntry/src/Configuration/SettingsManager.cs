/*
 * Keeps the app's settings as JSON files in a permanent directory, seeded from copies in the base
 * directory. Each directory can hold a general file and a file named for the current environment,
 * and the environment file is preferred. LoadSettings checks HasSettings and calls
 * CopyBaseSettings to seed the permanent directory when needed, then reads one file. SaveSettings
 * writes the settings back as indented JSON.
 */
using Shared.Interfaces;
using System.IO;
using System.Text.Json;

namespace BarnEntry.Configuration;

public class SettingsManager
{
    private readonly IAppHelperService _appHelperService;

    private readonly string _permanentSettingsPath;
    private readonly string _permanentEnvSettingsPath;
    private readonly string _baseSettingsPath;
    private readonly string _baseEnvSettingsPath;

    /// <summary>
    /// Only SaveSettings uses these options; LoadSettings deserializes with the default options.
    /// </summary>
    private readonly JsonSerializerOptions _serializerOptions = new() { WriteIndented = true };

    /// <summary>
    /// All four paths are built once here, so a later change to the helper's directories or
    /// environment is not seen; an environment of "Test" gives appsettings.Test.json.
    /// </summary>
    public SettingsManager(IAppHelperService appHelperService)
    {
        _appHelperService = appHelperService;

        _permanentSettingsPath = Path.Combine(_appHelperService.PermanentDirectory, "appsettings.json");
        _permanentEnvSettingsPath = Path.Combine(_appHelperService.PermanentDirectory, $"appsettings.{_appHelperService.Environment}.json");

        _baseSettingsPath = Path.Combine(_appHelperService.BaseDirectory, "appsettings.json");
        _baseEnvSettingsPath = Path.Combine(_appHelperService.BaseDirectory, $"appsettings.{_appHelperService.Environment}.json");
    }

    public bool HasSettings()
    {
        if (File.Exists(_permanentEnvSettingsPath))
        {
            return true;
        }

        // When a base environment file exists but has no permanent copy, seeding is still due, so
        // a permanent general file on its own does not count.
        if(File.Exists(_baseEnvSettingsPath))
        {
            return false;
        }

        return File.Exists(_permanentSettingsPath);
    }

    /// <summary>
    /// Returns false when the app is not installed, when there are no base files, when both
    /// permanent files already exist, or on any copy error; otherwise it returns true, even if
    /// nothing was copied. A permanent file that already exists is never replaced.
    /// </summary>
    public bool CopyBaseSettings()
    {
        if (!_appHelperService.IsInstalled)
        {
            return false;
        }

        if (!File.Exists(_baseSettingsPath) && !File.Exists(_baseEnvSettingsPath))
        {
            return false;
        }

        if (File.Exists(_permanentSettingsPath) && File.Exists(_permanentEnvSettingsPath))
        {
            return false;
        }

        try
        {
            if (File.Exists(_baseSettingsPath) && !File.Exists(_permanentSettingsPath))
            {
                File.Copy(_baseSettingsPath, _permanentSettingsPath);
            }

            if (File.Exists(_baseEnvSettingsPath) && !File.Exists(_permanentEnvSettingsPath))
            {
                File.Copy(_baseEnvSettingsPath, _permanentEnvSettingsPath);
            }

            return true;
        }
        catch
        {
            // If the second copy fails, the first copy stays in the permanent directory.
            return false;
        }
    }

    public AppSettings LoadSettings()
    {
        if (!HasSettings())
        {
            CopyBaseSettings();
        }

        if (HasSettings())
        {
            var settingsPath = _permanentEnvSettingsPath;

            if (!File.Exists(settingsPath))
            {
                settingsPath = _permanentSettingsPath;
            }

            if (!File.Exists(settingsPath))
            {
                return new AppSettings();
            }

            var json = File.ReadAllText(settingsPath);
            // Default options make property names case-sensitive; malformed JSON throws here,
            // uncaught, while a literal null yields default settings.
            var settings = JsonSerializer.Deserialize<AppSettings>(json);

            return settings ?? new AppSettings();
        }

        return new AppSettings();
    }

    /// <summary>
    /// Writes to the permanent environment file if it or a base environment file exists, otherwise
    /// to the permanent general file, creating it when absent. Writing the environment file in that
    /// case makes HasSettings true.
    /// </summary>
    public void SaveSettings(AppSettings settings)
    {
        var json = JsonSerializer.Serialize(settings, _serializerOptions);

        var settingsPath = _permanentEnvSettingsPath;

        if (!File.Exists(settingsPath) && !File.Exists(_baseEnvSettingsPath))
        {
            settingsPath = _permanentSettingsPath;
        }

        File.WriteAllText(settingsPath, json);
    }
}
