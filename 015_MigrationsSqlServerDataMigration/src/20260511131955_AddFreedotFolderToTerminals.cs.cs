#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

public partial class AddFreedotFolderToTerminals : Microsoft.EntityFrameworkCore.Migrations.Migration
{
}
