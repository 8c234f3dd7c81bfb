using System;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Execution;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class BackfillEggProducerSites
    {
        private void UpdateProductionBatches(SqlKata.Execution.QueryFactory db, System.Data.IDbTransaction transaction, DateTime now)
        {
            var batches = db.Query("ProductionBatches")
                .WhereRaw("RTRIM(LTRIM(EggProducerCode)) != ''")
                .Get(transaction);

            foreach (var batch in batches)
            {
                string eggProducerCode = ((string)batch.EggProducerCode ?? string.Empty).Trim();
                if (string.IsNullOrWhiteSpace(eggProducerCode))
                {
                    continue;
                }

                var site = db.Query("EggProducerSites")
                    .Where("Code", eggProducerCode)
                    .FirstOrDefault(transaction);
                if (site == null)
                {
                    throw new Exception($"Failed to find EggProducerSite for code {eggProducerCode}");
                }

                Guid batchId = batch.Id;
                Guid siteId = site.Id;

                db.Query("ProductionBatches").Where("Id", batchId)
                    .Update(new {
                        EggProducerSiteId = siteId,
                        UpdatedDate = now,
                    }, transaction);
            }
        }

        private void UpdateProductionRunSupplies(SqlKata.Execution.QueryFactory db, System.Data.IDbTransaction transaction, DateTime now)
        {
            var supplies = db.Query("ProductionRunSupplies")
                .WhereRaw("RTRIM(LTRIM(EggProducerCode)) != ''")
                .Get(transaction);

            foreach (var supply in supplies)
            {
                string eggProducerCode = ((string)supply.EggProducerCode ?? string.Empty).Trim();
                if (string.IsNullOrWhiteSpace(eggProducerCode))
                {
                    continue;
                }

                var site = db.Query("EggProducerSites")
                    .Where("Code", eggProducerCode)
                    .FirstOrDefault(transaction);
                if (site == null)
                {
                    throw new Exception($"Failed to find EggProducerSite for code {eggProducerCode}");
                }

                Guid supplyId = supply.Id;
                Guid siteId = site.Id;

                db.Query("ProductionRunSupplies").Where("Id", supplyId)
                    .Update(new {
                        EggProducerSiteId = siteId,
                        UpdatedDate = now,
                    }, transaction);
            }
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
