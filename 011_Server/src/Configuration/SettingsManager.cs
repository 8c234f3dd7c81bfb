/*
 * Finds, seeds, reads and writes the application's JSON settings file. Settings live in a
 * permanent directory, where an environment-specific file takes priority over the generic one. The
 * base directory only supplies templates, which CopyBaseSettings copies across when the app is
 * installed. LoadSettings checks for settings, seeds them once if they are missing, then
 * deserializes whichever permanent file exists. SaveSettings writes back to the same choice of
 * file and merges top-level sections into the existing JSON, so other keys in the file survive.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Shared.Interfaces;

namespace Server.Configuration;

public class SettingsManager
{
    private readonly IAppHelperService _appHelperService;
    /// <summary>
    /// Each directory holds an appsettings.json and an appsettings.{Environment}.json; only the
    /// permanent pair is ever read or written.
    /// </summary>
    private readonly string _permanentSettingsPath;
    private readonly string _permanentEnvSettingsPath;
    private readonly string _baseSettingsPath;
    private readonly string _baseEnvSettingsPath;

    private readonly JsonSerializerOptions _serializerOptions = new()
    {
        WriteIndented = true
    };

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
	// If a base environment template exists, the permanent environment copy is still required, so
	// a permanent generic file alone does not count.
	if (File.Exists(_baseEnvSettingsPath))
	{
	    return false;
	}
	return File.Exists(_permanentSettingsPath);
    }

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
	// When both permanent files already exist there is nothing to copy; existing permanent files
	// are never overwritten.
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
	    // Any copy failure reports false, possibly after the generic file has already been copied.
	    return false;
	}
    }

    public AppSettings LoadSettings()
    {
        if (!HasSettings())
        {
            CopyBaseSettings();
        }
        // Checked again because the copy can be skipped or fail and leave no settings; defaults
        // are returned then.
        if (!HasSettings())
        {
            return new AppSettings();
        }
        var path = _permanentEnvSettingsPath;
        if (!File.Exists(path))
        {            
            path = _permanentSettingsPath;
        }
        if (!File.Exists(path))
        {
            return new AppSettings();
        }
	var json = File.ReadAllText(path);
	// A JSON null document deserializes to null and falls back to defaults; default options match
	// property names case-sensitively.
	AppSettings? settings = JsonSerializer.Deserialize<AppSettings>(json);
	AppSettings result = settings ?? new AppSettings();
	return result;
    }

    public void SaveSettings(AppSettings settings)
    {
        var json = JsonSerializer.Serialize(settings, _serializerOptions);
        var path = _permanentEnvSettingsPath;
	// The environment file is the target if it exists or if a base environment template exists, in
	// which case it is created; otherwise the generic file is used.
	if (!File.Exists(path) && !File.Exists(_baseEnvSettingsPath))
	{
	    path = _permanentSettingsPath;
	}
	// Merging happens only when the target already exists and parses as a JSON object; comments
	// and trailing commas are tolerated here but are dropped on rewrite.
	if (File.Exists(path)
	    && JsonSerializer.SerializeToNode(settings, _serializerOptions) is JsonObject settingsNode
	    && JsonNode.Parse(File.ReadAllText(path), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }) is JsonObject existing)
	{
	    foreach (var property in settingsNode.ToList())
	    {
	        // Each node is detached before being attached to existing, since a JsonNode can have
	        // only one parent. Whole top-level values are replaced: an existing "Logging" key
	        // stays, while "Database" is overwritten entirely.
	        settingsNode.Remove(property.Key);
	        existing[property.Key] = property.Value;
	    }
	    json = existing.ToJsonString(_serializerOptions);
	}
	File.WriteAllText(path, json);
    }
}
