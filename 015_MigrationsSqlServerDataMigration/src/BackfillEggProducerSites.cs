/*
 * Creates egg producer site rows from the producer codes stored on locations and on supplier
 * laying houses, and links each location to its site. Up obtains one SqlKata query factory and
 * transaction, plus one timestamp, and passes all three to each step in a fixed order. Internal
 * sites are built from locations first, then external sites from laying houses, then production
 * run supplies are updated. Sites are looked up by code together with type, so the same code can
 * exist once as internal and once as external.
 */
#pragma warning disable CS1591
#pragma warning disable CS0618

using System;
using System.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Data.Managers;
using SqlKata;
using SqlKata.Execution;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260421162032_BackfillEggProducerSites")]
    public partial class BackfillEggProducerSites : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            var db = SqlKataManager.GetQueryFactory();
            var transaction = SqlKataManager.GetTransaction();
            // Taken once so every row created or modified in this run gets the same CreatedAt and
            // ModifiedAt value.
            var now = DateTime.Now;

            // Each step passes the shared transaction to every query, so their reads see the rows
            // written by earlier steps.
            BackfillInternal(db, transaction, now);
            BackfillExternal(db, transaction, now);
            UpdateProductionRunSupplies(db, transaction, now);
        }

        /// <summary>
        /// For each location with a non-blank code, finds or inserts the internal site with that
        /// code, then sets the location's EggProducerSiteId to that site.
        /// </summary>
        private void BackfillInternal(QueryFactory db, IDbTransaction transaction, DateTime now)
        {
            // In SQL a NULL code fails the != '' comparison, so only locations with a non-blank
            // code are returned.
            var locations = db.Query("Locations")
                .WhereRaw("RTRIM(LTRIM(EggProducerCode)) != ''")
                .Get(transaction);

            foreach (var loc in locations)
            {
                // The code is trimmed before use, so " A7 " and "A7" resolve to the same site.
                string code = ((string)loc.EggProducerCode ?? string.Empty).Trim();
                if (string.IsNullOrWhiteSpace(code)) continue;

                // Safe because the code is non-empty at this point; the first character selects
                // the production system, e.g. "B12" gives "B".
                string system = code.Substring(0, 1);
                var existingSite = db.Query("EggProducerSites")
                    .Where("Code", code)
                    .Where("EggProducerTypeCode", "internal")
                    .FirstOrDefault(transaction);

                if (existingSite == null)
                {
                    db.Query("EggProducerSites").Insert(new
                    {
                        Id = Guid.NewGuid(),
                        Code = code,
                        Description = string.Empty,
                        EggProducerTypeCode = "internal",
                        EggProducerSystemId = EggProductionSystem.IdFromCode(system),
                        CreatedAt = now,
                        ModifiedAt = now,
                        IsActive = true,
                        IsDeleted = false
                    }, transaction);
                    // Reading the row back lets inserted and pre-existing sites follow the same
                    // path below.
                    existingSite = db.Query("EggProducerSites")
                        .Where("Code", code)
                        .Where("EggProducerTypeCode", "internal")
                        .FirstOrDefault(transaction);
                }

                if (existingSite == null)
                    throw new Exception($"Failed to find or create EggProducerSite for code {code}");

                Guid eggProducerSiteId = (Guid)existingSite.Id;
                Query locationQuery = db.Query("Locations")
                    .Where("Id", loc.Id);
                locationQuery.Update(new
                    {
                        EggProducerSiteId = eggProducerSiteId,
                        ModifiedAt = now
                    }, transaction);
            }
        }

        /// <summary>
        /// Creates or verifies external sites from laying houses of suppliers that are not deleted;
        /// locations are not touched here.
        /// </summary>
        private void BackfillExternal(QueryFactory db, IDbTransaction transaction, DateTime now)
        {
            var layingHouses = db.Query("SupplierLayingHouses")
                .Join("Suppliers", j => j.On("Suppliers.Id", "SupplierLayingHouses.SupplierId").Where("Suppliers.IsDeleted", false))
                .Where("SupplierLayingHouses.IsDeleted", false)
                .Get(transaction);


            foreach (var layingHouse in layingHouses)
            {
                string code = ((string)layingHouse.EggProducerCode ?? string.Empty).Trim();
                Guid supplierId = (Guid)layingHouse.SupplierId;
                // The supplier id is cast before this check, so a blank-coded row still needs a
                // non-null SupplierId.
                if (string.IsNullOrWhiteSpace(code)) continue;

                string system = code.Substring(0, 1);
                var existingSite = db.Query("EggProducerSites")
                    .Where("Code", code)
                    .Where("EggProducerTypeCode", "external")
                    .FirstOrDefault(transaction);

                if (existingSite == null)
                {
                    // The first laying house seen with a given code decides which supplier owns
                    // the new site.
                    db.Query("EggProducerSites").Insert(new
                    {
                        Id = Guid.NewGuid(),
                        Code = code,
                        Description = string.Empty,
                        EggProducerTypeCode = "external",
                        EggProducerSystemId = EggProductionSystem.IdFromCode(system),
                        CreatedAt = now,
                        ModifiedAt = now,
                        IsActive = true,
                        SupplierId = supplierId,
                        IsDeleted = false
                    }, transaction);
                    existingSite = db.Query("EggProducerSites")
                        .Where("Code", code)
                        .Where("EggProducerTypeCode", "external")
                        .FirstOrDefault(transaction);
                }

                if (existingSite == null)
                    throw new Exception($"Failed to find or create EggProducerSite for code {code}");

                // A later laying house with the same code but a different supplier makes this
                // throw, which stops the migration; e.g. two suppliers both using "B12".
                var siteSupplierId = (Guid)existingSite.SupplierId;
                if (siteSupplierId != supplierId)
                    throw new Exception($"EggProducerSite {existingSite.Id} has SupplierId {siteSupplierId} which does not match expected SupplierId {supplierId}");
            }
        }

        /// <summary>
        /// Sets each lot's EggProducerSiteId from its trimmed code, throwing if no site has that
        /// code.
        /// </summary>
        private void UpdateLots(QueryFactory db, IDbTransaction transaction, DateTime now)
        {
            var lots = db.Query("Lots")
                .WhereRaw("RTRIM(LTRIM(EggProducerCode)) != ''")
                .Get(transaction);

            foreach (var lot in lots)
            {
                string code = ((string)lot.EggProducerCode ?? string.Empty).Trim();
                if (string.IsNullOrWhiteSpace(code)) continue;

                // The lookup filters on Code only, not on type, so it takes whichever matching
                // site the query returns first.
                var eggProducerSite = db.Query("EggProducerSites")
                    .Where("Code", code)
                    .FirstOrDefault(transaction);

                if (eggProducerSite == null)
                    throw new Exception($"Failed to find EggProducerSite for code {code}");

                Guid lotId = (Guid)lot.Id;
                Guid eggProducerSiteId = (Guid)eggProducerSite.Id;

                db.Query("Lots")
                    .Where("Id", lotId)
                    .Update(new
                    {
                        EggProducerSiteId = eggProducerSiteId,
                        ModifiedAt = now
                    }, transaction);
            }
        }
    }
}
