/*
 * Hands out nine-digit box codes in two series that both start with 9. A second digit of 1 marks
 * manual boxes and a second digit of 0 marks simulated ones. Each method reads the largest stored
 * code in its series, parses it as a number and returns that number plus one.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunBoxRepository : DBBaseEntityRepository<ProductionRunBox>, IProductionRunBoxRepository
    {
        public DBProductionRunBoxRepository(AppDbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Codes are compared as strings, so the largest string is the largest number only while
        /// every code in the series is nine characters long.
        /// </summary>
        public async Task<string> GetNextManualBoxCodeAsync()
        {
            var maxCode = await _dbSet
                .Where(x => x.BoxCode.StartsWith("9"))
                .Where(x => x.BoxCode.Substring(1,1) == "1")
                .OrderByDescending(e => e.BoxCode) 
                .Select(e => e.BoxCode) 
                .FirstOrDefaultAsync();

            // With no manual code stored yet, the seed 910000000 is parsed, so the first result is
            // 910000001. A stored code that does not parse throws.
            if (!long.TryParse(maxCode ?? "910000000", out long numValue))
            {
                throw new InvalidOperationException($"Invalid BoxCode in DB: {maxCode}");
            }

            long nextNum = numValue + 1;
            // D9 pads the result to at least nine digits, so 910000041 becomes 910000042.
            return nextNum.ToString("D9");
        }
        /// <summary>
        /// The seed here is 900000000, so an empty series starts at 900000001.
        /// </summary>
        public async Task<string> GetNextSimulatedBoxCodeAsync()
        {
            var maxCode = await _dbSet
                .Where(x => x.BoxCode.StartsWith("9"))
                .Where(x => x.BoxCode.Substring(1,1) == "0")
                .OrderByDescending(e => e.BoxCode) 
                .Select(e => e.BoxCode) 
                .FirstOrDefaultAsync();

            if (!long.TryParse(maxCode ?? "900000000", out long numValue))
            {
                throw new InvalidOperationException($"Invalid BoxCode in DB: {maxCode}");
            }

            long nextNum = numValue + 1;
            return nextNum.ToString("D9");
        }

    }
}
