/*
 * Builds lot identifiers and hatchery lots. Codes combine a series code, a DDDYY day-of-year stamp
 * from JulianUtil, and either a producer code, a production-system code or a time-of-day suffix.
 * CreateHatcheryLot fills a new Lot and takes its Code from GenerateHatcheryCode.
 */
using Shared.Common;
using Shared.Common.Entities;

namespace Shared.Util;

public static class LotUtil
{
    /// <summary>
    /// Throws before building anything if the lay date, producer code or code is missing. The
    /// producer code is upper-cased invariantly, so codes that differ only in case give the same
    /// name.
    /// </summary>
    public static string BuildUuid5Name(this Lot lot)
    {
        if (!lot.LayDate.HasValue)
        {
            throw new InvalidOperationException("LayDate must be set.");
        }

        if (string.IsNullOrWhiteSpace(lot.EggProducerCode))
        {
            throw new InvalidOperationException("EggProducerCode must be set.");
        }

        if (string.IsNullOrWhiteSpace(lot.Code))
        {
            throw new InvalidOperationException("Code (daily sequence) must be set.");
        }

        var dddyy = JulianUtil.ToDddYy(lot.LayDate.Value);

        // Stable string layout (do not change)
        var name = $"{dddyy}|{lot.EggProducerCode.ToUpperInvariant()}|{lot.Code}";
        return name;
    }

    /// <summary>
    /// Example: series "S" with system code 3 gives "P-S-", then the yyyyMMdd date, then "3".
    /// </summary>
    public static string GenerateProductionCode(string seriesCode, DateTime productionDate, int eggProductionSystemCode)
    {
        // Start: P-{series}-{yyyyMMdd}{egg-production-system-code}
        return "P-" + seriesCode + "-" + productionDate.ToString("yyyyMMdd") + eggProductionSystemCode.ToString();
    }

    public static Lot CreateHatcheryLot(LotType lotType, Series series, Product product, DateTime layDate, EggProductionSystem eggProductionSystem, string producerCode)
    {
        // Best-before is fixed at 28 days after the lay date.
        var lot = new Lot
        {
            LotType = lotType,
            Series = series,
            Product = product,            
            EggProductionSystem = eggProductionSystem,
            EggProducerCode = producerCode,
            LayDate = layDate,
            BestBeforeDate = layDate.AddDays(28),
            Code = GenerateHatcheryCode(series.Code, layDate, producerCode),
        };

        return lot;
    }

    public static string GenerateHatcheryCode(string seriesCode, DateTime layDate, string producerCode)
    {
        // Start: {series}-{dddyy}{producer-code}
        var compactProducerCode = StringUtil.RemoveWhitespace(producerCode, '-');

        return seriesCode + "-" + JulianUtil.ToDddYy(layDate) + compactProducerCode;
    }

    public static string GenerateDefaultCode(string seriesCode)
    {
        // Uses local time, so two calls for the same series within one millisecond produce the
        // same code.
        var layDate = DateTime.Now;
        var dddyy = JulianUtil.ToDddYy(layDate);

        // Brutal ~millisecond-level precision
        var unique = layDate.ToString("HHmmssfff");

        return seriesCode + "-" + dddyy + unique;
    }
}
