/*
 * Wraps a GS1Encoder instance behind the async IGS1Encoder interface; every method finishes
 * synchronously and returns a completed task. InitializeAsync must run first, because the encoder
 * field stays null until then. Input can be loaded either as a raw data string or as an AI data
 * string, and the encoder's human-readable lines (HRI) are then read back. TryParse combines these
 * steps to turn scanned text into an AI-to-value dictionary.
 */
using Shared.Client.Interfaces;
using Shared.Libs;

namespace Shared.Client.Lib;

public class WinGs1Enconder : IGS1Encoder
{
    /// <summary>
    /// Null until InitializeAsync creates it; calling any other member before that fails.
    /// </summary>
    private GS1Encoder _gs1Encoder = null!;

    public WinGs1Enconder() {
    }

    public Task InitializeAsync() {
        _gs1Encoder = new(); 

        return Task.CompletedTask;
    }

    public Task SetValidationEnabled(int validation, bool enabled) {
        _gs1Encoder.SetValidationEnabled((GS1Encoder.Validation)validation, enabled);

        return Task.CompletedTask;
    }

    public Task SetDataStr(string dataStr) {
        _gs1Encoder.DataStr = dataStr;

        return Task.CompletedTask;
    }

    /// <summary>
    /// Returns false on any exception the encoder raises when it rejects the string, instead of
    /// letting it propagate.
    /// </summary>
    public async Task<bool> TrySetDataStr(string dataStr) {
        try {
            await SetDataStr(dataStr);
            return true;
        }
        catch (Exception) {
            return false;
        }
    }

    public Task SetAiDataStr(string aiDataStr) {
        _gs1Encoder.AIdataStr = aiDataStr;

        return Task.CompletedTask;
    }

    public async Task<bool> TrySetAiDataStr(string aiDataStr) {
        try {
            await SetAiDataStr(aiDataStr);
            return true;
        }
        catch (Exception) {
            return false;
        }
    }

    public Task<string[]> GetHRI() { 
        return Task.FromResult(_gs1Encoder.HRI);
    }

    public Task<Dictionary<string, string>> GetHRIDictionary() {
        return Task.FromResult(ParseHri(GetHRI().Result));
    }

    /// <summary>
    /// Each HRI line is split at its first space, for example "(01) 09521234543213" gives key "01"
    /// and value "09521234543213". Lines with no space, or that are blank, are skipped. A repeated
    /// key keeps the last value.
    /// </summary>
    private static Dictionary<string, string> ParseHri(string[] hri) {
        var result = new Dictionary<string, string>(StringComparer.Ordinal);

        foreach (var line in hri.Where(x => !string.IsNullOrWhiteSpace(x))) {
            var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2) continue;

            var key = parts[0].Trim('(', ')');
            var value = parts[1];

            result[key] = value;
        }

        return result;
    }

    /// <summary>
    /// Tries the raw data string first and falls back to the AI data string. It returns the first
    /// non-empty HRI parse, or an empty dictionary when both fail.
    /// </summary>
    public async Task<Dictionary<string, string>> TryParse(string str) { 
        var dataStr = str;

        if (!str.StartsWith("http", StringComparison.OrdinalIgnoreCase)) {
            dataStr = $"^{str.Replace('^'.ToString(), string.Empty).Replace('\u001d', '^')}"; 
        };

        var aiDataStr = str.Replace('^'.ToString(), string.Empty).Replace('\u001d'.ToString(), string.Empty);

        if (await TrySetDataStr(dataStr)) {
            var hri = await GetHRI();

            if (hri.Length > 0) return ParseHri(hri);
        }

        if (await TrySetAiDataStr(aiDataStr)) {

            var hri = await GetHRI();

            if (hri.Length > 0) return ParseHri(hri);
        }

        return [];
    }
}
