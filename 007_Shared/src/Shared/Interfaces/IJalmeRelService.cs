namespace Shared.Interfaces;

/// <summary>
/// Sends packaging print settings to the JalmeRel side and returns the result of the update.
/// </summary>
public interface IJalmeRelService
{
    Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request);
}
