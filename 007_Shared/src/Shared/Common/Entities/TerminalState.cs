/*
 * Holds per-terminal, per-screen state as a JSON string, read and written through the typed
 * GetState and SetState helpers.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class TerminalState : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
    public Guid? TerminalScreenId { get; set; }
    public string State { get; set; } = string.Empty;

    public Terminal? Terminal { get; set; }
    public TerminalScreen? TerminalScreen { get; set; }

    /// <summary>
    /// Never throws on bad data: a blank State, invalid JSON, or the literal "null" each yield a
    /// fresh new T().
    /// </summary>
    public T GetState<T>() where T : class, new()
    {
        if (string.IsNullOrWhiteSpace(State))
            return new T();

        try
        {
            return System.Text.Json.JsonSerializer.Deserialize<T>(State) ?? new T();
        }
        catch
        {
            return new T();
        }
    }

    /// <summary>
    /// Overwrites State with the JSON of typedState; passing null stores "null", which GetState
    /// turns back into new T().
    /// </summary>
    public void SetState<T>(T typedState)
    {
        State = System.Text.Json.JsonSerializer.Serialize(typedState);
    }
}
