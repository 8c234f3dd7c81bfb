/*
 * The nine operation types form a closed set. Each has a code, a display name and a flag for
 * whether pack specifications may use it. List returns them sorted by name, and FromCode maps a
 * code back to its instance.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

public sealed record OperationType
{
    public static readonly OperationType Incoming = new(OperationTypeCode.Incoming, "Receção", true);
    public static readonly OperationType Outgoing = new(OperationTypeCode.Outgoing, "Expedição", true);
    public static readonly OperationType Internal = new(OperationTypeCode.Internal, "Movimento Interno", false);
    public static readonly OperationType External = new(OperationTypeCode.External, "Movimento Externo", false);
    public static readonly OperationType Hatchery = new(OperationTypeCode.Hatchery, "Recolha", true);
    public static readonly OperationType Adjustment = new(OperationTypeCode.Adjustment, "Ajuste", false);
    public static readonly OperationType Production = new(OperationTypeCode.Production, "Produção", true);
    public static readonly OperationType ProductionIn = new(OperationTypeCode.ProductionIn, "Entrada Produção", true);
    public static readonly OperationType ProductionOut = new(OperationTypeCode.ProductionOut, "Saida Produção", true);

    public OperationTypeCode Code { get; }
    public string Name { get; }
    public bool CanBeUsedInPackSpec { get; }

    private OperationType(OperationTypeCode code, string name, bool canBeUsedInPackSpec)
    {
        Code = code;
        Name = name;
        CanBeUsedInPackSpec = canBeUsedInPackSpec;
    }

    /// <summary>
    /// Static initializers run in textual order, so this list must stay below the nine fields, or
    /// it would hold nulls. Ordering by the display name puts "Ajuste" first.
    /// </summary>
    private static readonly List<OperationType> _all = new OperationType[] {
        Incoming,
        Outgoing,
        Internal,
        External,
        Hatchery,
        Adjustment,
        Production,
        ProductionIn,
        ProductionOut
    }
    .OrderBy(x => x.Name)
    .ToList();

    /// <summary>
    /// Returns the shared list instance itself. Any change made through it is seen by every later
    /// List and FromCode call.
    /// </summary>
    public static List<OperationType> List() => _all;

    /// <summary>
    /// This is a linear search over the nine entries. A code with no matching entry throws
    /// ArgumentException naming that code.
    /// </summary>
    public static OperationType FromCode(OperationTypeCode code)
    {
        return List().FirstOrDefault(x => x.Code == code)
            ?? throw new ArgumentException($"Invalid code: {code}");
    }
}
