/*
 * Exposes read-only facts about the running app: its type, runtime version, instance id,
 * environment, installed state and version, and the directory paths it uses for data, permanent
 * data, logs, reports, updates and temp files.
 */
using NuGet.Versioning;
using Shared.Common.Enums;

namespace Shared.Interfaces;

public interface IAppHelperService
{
    ApplicationType ApplicationType { get; }
    SemanticVersion RuntimeVersion { get; }
    Guid InstanceId { get; }
    RuntimeEnvironment Environment { get; }
    bool IsInstalled { get; }
    SemanticVersion InstalledVersion { get; }
    string BaseDirectory { get; }
    string BaseDataDirectory { get; }
    string PermanentDirectory { get; }
    string PermanentDataDirectory { get; }
    string LogsDirectory { get; }
    string BaseReportsDirectory { get; }
    string PermanentReportsDirectory { get; }
    string UpdatesDirectory { get; }
    string TempDirectory { get; }
}
