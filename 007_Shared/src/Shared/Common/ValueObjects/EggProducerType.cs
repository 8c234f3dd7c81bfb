/*
 * Internal and External egg producer types, each with a code and a display name, are exposed as a
 * fixed set. List returns them sorted by name, and FromCode looks one up by its code.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

public sealed record EggProducerType
{
    public static readonly EggProducerType Internal = new(EggProducerTypeCode.Internal, "Interno");
    public static readonly EggProducerType External = new(EggProducerTypeCode.External, "Externo");
    
    public EggProducerTypeCode Code { get; }
    public string Name { get; }
    public bool CanBeUsedInPackSpec { get; }
    
    private EggProducerType(EggProducerTypeCode code, string name)
    {
        Code = code;
        Name = name;
    }

    
    /// <summary>
    /// Static fields initialize in textual order, so this must stay below Internal and External.
    /// Otherwise it would capture nulls. Sorting by name puts "Externo" before "Interno".
    /// </summary>
    private static readonly List<EggProducerType> _all = new EggProducerType[] {
        Internal,
        External
    }
    .OrderBy(x => x.Name)
    .ToList();

    public static List<EggProducerType> List() => _all;

    public static EggProducerType FromCode(EggProducerTypeCode code)
    {
        return List().FirstOrDefault(x => x.Code == code)
            ?? throw new ArgumentException($"Invalid code: {code}");
    }
}
