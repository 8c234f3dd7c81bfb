/*
 * Part of the BackfillEggProducerSites Entity Framework Core migration, supplying only its empty
 * parameterless constructor.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SqlKata.Execution;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class BackfillEggProducerSites : Migration
    {
        /// <summary>
        /// Public and parameterless so EF Core can create the migration; the base Migration
        /// constructor still runs despite the empty body.
        /// </summary>
        public BackfillEggProducerSites()
        {
        }
    }
}
