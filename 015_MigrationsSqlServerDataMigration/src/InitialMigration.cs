#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

public partial class InitialMigration : Microsoft.EntityFrameworkCore.Migrations.Migration
{
}
