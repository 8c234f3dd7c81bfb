using System.Text.Json.Serialization;

namespace Backoffice.Configuration;

/// <summary>
/// Source generated JSON metadata for <see cref="AppSettings"/>.
/// </summary>
[JsonSourceGenerationOptions(WriteIndented = true, UseStringEnumConverter = true)]
[JsonSerializable(typeof(AppSettings))]
internal partial class AppSettingsJsonContext : JsonSerializerContext
{
}
