/*
 * Closed set of carrier types, each pairing a CarrierTypeCode with a display name; the only
 * instances are the two static fields.
 */
using System.Linq;
using System.Collections.Generic;
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

public sealed record CarrierType
{
    public static readonly CarrierType Internal = new(CarrierTypeCode.Internal, "Transportadora Interna");
    public static readonly CarrierType External = new(CarrierTypeCode.External, "Transportadora Externa");

    /// <summary>
    /// Static fields initialise in textual order, so this must stay below Internal and External.
    /// Sorting by Name puts External first, and List hands out this same list on every call.
    /// </summary>
    private static readonly List<CarrierType> _all = new[] { Internal, External }.OrderBy(x => x.Name).ToList();

    public CarrierTypeCode Code { get; }
    public string Name { get; }

    private CarrierType(CarrierTypeCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public static List<CarrierType> List() => _all;

    public static CarrierType FromCode(CarrierTypeCode code)
    {
        // An undefined code, such as an unlisted int cast to the enum, throws ArgumentException.
        return List().FirstOrDefault(x => x.Code == code)
               ?? throw new System.ArgumentException($"Invalid code: {code}");
    }
}
