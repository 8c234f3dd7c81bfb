using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422152221_AddBatchConfirmationPolicyToTerminal")]
    public partial class AddBatchConfirmationPolicyToTerminal : Migration
    {
    }
}
