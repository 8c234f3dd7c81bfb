using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
namespace Migrations.SqlServer.Data.Migrations;
        [DbContext(typeof(AppDbContext))]
        [Migration("20260406114746_InsertSanovoEggGraderType")]
        public partial class InsertSanovoEggGraderType : Migration
        {
        }
