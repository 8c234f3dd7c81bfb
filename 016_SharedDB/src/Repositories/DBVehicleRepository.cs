/*
 * Repository for vehicles. Its only code is the constructor, which makes Model and LicensePlate
 * the search fields and sets ascending LicensePlate as the default order.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories
{
    public class DBVehicleRepository : DBBaseEntityRepository<Vehicle>, IVehicleRepository
    {
        public DBVehicleRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = new Expression<Func<Vehicle, object>>[]
            {
                c => c.Model,c => c.LicensePlate
            };

            // Vehicles with the same plate have no further sort key here.
            DefaultOrder = new List<OrderCriterion<Vehicle>>
            {
                new OrderCriterion<Vehicle>(c => c.LicensePlate,SortDirection.Asc)
            };
        }

    }
}
