/*
 * Allocates the next lot, SSCC and LPN numbers, each from its own inputs: a date, a company prefix
 * with a digit, or a series, location and date.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ISequenceCounterService
{
    Task<long> AllocateNextLotNumberAsync(DateTime productionDate);
    Task<long> AllocateNextSsccNumberAsync(string gs1CompanyPrefix, int extensionDigit);
    Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date);
}
