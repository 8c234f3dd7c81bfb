/*
 * Declares async setup, switching a numbered validation on or off, and parsing a string into a
 * string dictionary.
 */
namespace Shared.Client.Interfaces;

public interface IGS1Encoder
{
    Task InitializeAsync();

    Task SetValidationEnabled(int validation, bool enabled);

    Task<Dictionary<string, string>?> TryParse(string str);
}
