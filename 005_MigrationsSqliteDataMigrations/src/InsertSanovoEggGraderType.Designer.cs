#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;


namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
public partial class InsertSanovoEggGraderType : Migration
{
}
