/*
 * Abstract EF Core migration base that adds nothing of its own.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Shared.Data.Migrations;

public abstract class SqlKataMigration : Migration;
