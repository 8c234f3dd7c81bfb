using Shared.Common.Enums;

namespace Shared.Common.Models;

/// <summary>
/// Represents the type of infeed in the packing process.
/// </summary>
public class InfeedType
{
    /// <summary>
    ///  Gets the infeed type code.
    /// </summary>
    public InfeedTypeCode Code { get; }

    /// <summary>
    /// Gets the name of the infeed type.
    /// </summary>
    public string? Name { get; }

    /// <summary>
    /// Private, so the static fields below are the only instances and FromCode can rely on them.
    /// </summary>
    private InfeedType(InfeedTypeCode code, string name) // Constructor receives the typed code directly
    {
        Code = code;
        Name = name;
    }

    /// <summary>
    ///  Returns a list of all infeed types.
    /// </summary>
    public static List<InfeedType> List() => _all;

    /// <summary>
    /// Gets an infeed type based on its associated code. It throws an exception if not found.
    /// </summary>
    public static InfeedType FromCode(InfeedTypeCode code) =>
        List().FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");

    public static readonly InfeedType Accumulator = new(InfeedTypeCode.Accumulator, "Acumulador");
    public static readonly InfeedType Loader = new(InfeedTypeCode.Loader, "Loader");

    /// <summary>
    /// Must stay below Accumulator and Loader: static fields initialize in text order, so moving it
    /// up would fill the list with nulls.
    /// </summary>
    private static readonly List<InfeedType> _all = new[] { Accumulator, Loader }
        .OrderBy(x => x.Name)
        .ToList();
}
