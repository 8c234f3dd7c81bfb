/*
 * Narrows Lot queries for DBBaseEntityRepository from a LotFilter by chaining one Where clause per
 * populated filter field, so every supplied criterion must hold at once. The constructor hands the
 * base class the property selectors it works with. ApplyFilters only composes the IQueryable and
 * runs nothing.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBLotRepository : DBBaseEntityRepository<Lot, LotFilter>, ILotRepository
    {
        public DBLotRepository(AppDbContext dbContext) : base(dbContext)
        {
            // Gives the base class Code and EggProducerCode as the Lot's two selectors.
            SearchFields = new Expression<Func<Lot, object>>[]
            {
                l => l.Code,
                l => l.EggProducerCode
            };
        }
        protected override IQueryable<Lot> ApplyFilters(IQueryable<Lot> query, LotFilter filter)
        {
            // A null filter leaves the query unchanged, so every lot passes.
            if (filter == null)
                return query;

            // LotType
            if (filter.LotTypeIds != null && filter.LotTypeIds != default && filter.LotTypeIds.Count > 0)
                query = query.Where(p => p.LotTypeId != default && filter.LotTypeIds.Contains(p.LotTypeId.Value));

            // SeriesId
            if (filter.SeriesId != null && filter.SeriesId != default)
                query = query.Where(p => p.SeriesId == filter.SeriesId);

            // ProductId
            if (filter.ProductId != null && filter.ProductId != default)
                query = query.Where(p => p.ProductId == filter.ProductId);

            // PackingCenterLocationId
            if (filter.PackingCenterLocationId != null && filter.PackingCenterLocationId != default)
                query = query.Where(p => p.PackingCenterLocationId == filter.PackingCenterLocationId);

            // ProductionDate
            if (filter.ProductionDate != null && filter.ProductionDate != default)
                query = query.Where(p => p.ProductionDate != default && p.ProductionDate.Value.Date == filter.ProductionDate.Value.Date);

            // EggProducerCode
            if (!string.IsNullOrWhiteSpace(filter.EggProducerCode))
                query = query.Where(p => p.EggProducerCode == filter.EggProducerCode);

            // Code
            if (!string.IsNullOrWhiteSpace(filter.Code))
                query = query.Where(p => p.Code == filter.Code);

            // CodeSearch
            if (!string.IsNullOrWhiteSpace(filter.CodeSearch))
                query = query.Where(p => p.Code.Contains(filter.CodeSearch));

            // SequenceNumber
            if (filter.SequenceNumber != null)
                query = query.Where(p => p.SequenceNumber == filter.SequenceNumber);

            // TradeLotId
            if (filter.TradeLotId != null && filter.TradeLotId != default)
                query = query.Where(p => p.TradeLotId == filter.TradeLotId);
            // TradeLotCode
            if (!string.IsNullOrWhiteSpace(filter.TradeLotCode))
                query = query.Where(p => p.TradeLot != null && p.TradeLot.Code == filter.TradeLotCode);
            // TradeLotCodeSearch
            if (!string.IsNullOrWhiteSpace(filter.TradeLotCodeSearch))
                query = query.Where(p => p.TradeLot != null && p.TradeLot.Code.Contains(filter.TradeLotCodeSearch));

            return query;
        }
    }
}
