using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class RenameNumLanesToNumEggGraderLanesInEggGraders : Migration
    {
    }
}
