namespace Data.Entities.Enums;

/// <summary>
/// Kind of a unit of measure; stored by name (see UOMConfiguration), so members must not be renamed.
/// </summary>
public enum UomType
{
    Global,
    Product,
    General,
    Derived,
    Default,
    Current,
    Mass,
    Base
}
