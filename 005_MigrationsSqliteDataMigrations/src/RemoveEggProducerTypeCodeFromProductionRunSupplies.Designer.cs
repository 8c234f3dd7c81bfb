#pragma warning disable CA1861

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />

    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies : Migration
    {
    }
}
