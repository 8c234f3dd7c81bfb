/*
 * Stock record for one product whose init-only properties carry dates, expiry days, LPN, batch and
 * lot codes, and a double stock quantity. Its string properties default to empty.
 */
namespace Shared.Data.Models
{
    public class ProductStockInfo
    {
        public Guid ProductId { get; init; }
        public DateTime? ProductionDate { get; init; }
        public int ExpirationDays { get; init; }
        public DateTime? BestBeforeDate { get; init; }
        public string LPNCode { get; init; } = String.Empty;
        public string BatchNumber { get; init; } = String.Empty;
        public string LotNumber { get; init; } = String.Empty;
        public double Stock { get; init; }
    }
}
