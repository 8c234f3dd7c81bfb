/*
 * Seven producer kinds; Internal is zero, the default when unset.
 */
namespace Shared.Common.Enums;

public enum EggProducerTypeCode
{
    Internal,
    External,
    Primary,
    PequenaGranjaPostura,
    IndustryEggPlant,
    FARM,
    Company
}
