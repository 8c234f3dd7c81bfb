/*
 * Builds a trade lot code by appending three lookup-table codes, one each for the month, the day
 * of month and the day of week, to the egg producer site's alternative code, and returns it as an
 * already completed task. Each date part becomes a zero-based index into a fixed string, so only
 * the site code and the production date affect the result.
 */
using System;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Interfaces;

namespace Shared.Common.TradeLotAlgorithms
{
    public class DraralixLegacyAlgorithm : ITradeLotCodeAlgorithm
    {
        public string Key => "draralix_legacy";
        public string Name => "Draralix - Original";

        public Task<string> GenerateAsync(TradeLotGenerationContext context)
        {
            // A blank alternative code raises an exception instead of producing a code with no
            // site prefix.
            if (string.IsNullOrWhiteSpace(context.EggProducerSite.AltCode))
            {
                throw new Exception("Estabelecimento de Postura sem Cod. Alternativo");
            }

            var date = context.ProductionDate;
            var month = date.Month;
            var day = date.Day;
            // DayOfWeek counts Sunday as 0, so adding one gives 1 to 7, and the lookup below then
            // uses index 0 to 6.
            var dayOfTheWeek = (int)date.DayOfWeek + 1;
            string monthCode = "BCDFGHJLMNPQ".Substring(month - 1, 1);
            // Each day of month has a two-character pair, so day 15 reads the pair starting at
            // index 28.
            string dayCode = "ABACADAEAFAGAHAIAJBABBBCBDBEBFBGBHBIBJCACBCCCDCECFCGCHCICJDADB".Substring(day * 2 - 2, 2);
            string dayOfTheWeekCode = "ABCDFGH".Substring(dayOfTheWeek - 1, 1);
            return Task.FromResult(context.EggProducerSite.AltCode + monthCode + dayCode + dayOfTheWeekCode);
        }
    }
}
