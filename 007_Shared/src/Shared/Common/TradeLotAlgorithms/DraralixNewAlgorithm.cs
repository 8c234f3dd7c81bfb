/*
 * Derives a trade lot code from the production date plus one flag for external egg producers. The
 * code is "L", the three-digit day of year, the year's last two digits and a control letter. The
 * control letter is a remainder over day of year and year, and the flag shifts it by one, so
 * external and other producers get different letters for the same date.
 */
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Interfaces;
namespace Shared.Common.TradeLotAlgorithms
{
    public class DraralixNewAlgorithm : ITradeLotCodeAlgorithm
    {
        public string Key => "draralix_new";
        public string Name => "Draralix - Novo";

        public Task<string> GenerateAsync(TradeLotGenerationContext context)
        {
            var date = context.ProductionDate;
            var isEventualProducer = context.EggProducerSite.EggProducerTypeCode == EggProducerTypeCode.External;
            
            int dayOfYear = date.DayOfYear;
            int yearLastTwoDigits = date.Year % 100;
            
            // Example: day 45 of 2024 gives 45 × 24 = 1080, and 1080 % 23 = 22. An external
            // producer gives 1081 % 23 = 0. The remainder is always 0 to 22.
            int dailyKey = ((dayOfYear * yearLastTwoDigits) + (isEventualProducer ? 1 : 0)) % 23;
            
            // A remainder of 0 to 22 gives a letter from 'A' to 'W', so the example above yields
            // "L04524W", or "L04524A" for an external producer.
            char controlChar = (char)(65 + dailyKey); // 65 é o ASCII de 'A'
            string tradeLotCode = $"L{dayOfYear:000}{yearLastTwoDigits}{controlChar}";

            return Task.FromResult(tradeLotCode);
        }
    }
}
