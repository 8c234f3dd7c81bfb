using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
namespace Migrations.SqlServer.Data.Migrations;
        [DbContext(typeof(AppDbContext))]
        [Migration("20260406114746_InsertSanovoEggGraderType")]
        public partial class InsertSanovoEggGraderType : Migration
        {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key and foreign key names include the old table name. They are dropped before
            // the rename and re-created under the plural name afterwards.
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_EggGraderType_EggGraderTypeId",
                table: "EggGraders");

            migrationBuilder.DropPrimaryKey(
                name: "PK_EggGraderType",
                table: "EggGraderType");

            migrationBuilder.RenameTable(
                name: "EggGraderType",
                newName: "EggGraderTypes");

            // Index names follow IX_<table>_<column>, so they are renamed to match the new table
            // name.
            migrationBuilder.RenameIndex(
                name: "IX_EggGraderType_UpdatedAt",
                table: "EggGraderTypes",
                newName: "IX_EggGraderTypes_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_EggGraderType_IsDeleted",
                table: "EggGraderTypes",
                newName: "IX_EggGraderTypes_IsDeleted");

            migrationBuilder.AddPrimaryKey(
                name: "PK_EggGraderTypes",
                table: "EggGraderTypes",
                column: "Id");

            // The Id primary key is added back first because the foreign key needs a principal key
            // to point at.
            migrationBuilder.AddForeignKey(
                name: "FK_EggGraders_EggGraderTypes_EggGraderTypeId",
                table: "EggGraders",
                column: "EggGraderTypeId",
                principalTable: "EggGraderTypes",
                principalColumn: "Id");

            // Inserted only after the rename, so it targets "EggGraderTypes". The Guid is
            // hard-coded so Down can find and delete exactly this row. Both timestamps are
            // DateTime's minimum value (year 1), not the time the migration runs.
            migrationBuilder.InsertData(
                table: "EggGraderTypes",
                columns: new[] { "Id", "Code", "Name", "Description", "IsDeleted", "CreatedAt", "UpdatedAt" },
                values: new object[,]
                {
                    { new Guid("41070634-b4f1-4e30-b654-34ff5cc9a9aa"), "sanovo", "Sanovo", string.Empty, false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified) }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up step by step in the same order, restoring the singular names.
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_EggGraderTypes_EggGraderTypeId",
                table: "EggGraders");

            migrationBuilder.DropPrimaryKey(
                name: "PK_EggGraderTypes",
                table: "EggGraderTypes");

            migrationBuilder.RenameTable(
                name: "EggGraderTypes",
                newName: "EggGraderType");

            migrationBuilder.RenameIndex(
                name: "IX_EggGraderTypes_UpdatedAt",
                table: "EggGraderType",
                newName: "IX_EggGraderType_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_EggGraderTypes_IsDeleted",
                table: "EggGraderType",
                newName: "IX_EggGraderType_IsDeleted");

            migrationBuilder.AddPrimaryKey(
                name: "PK_EggGraderType",
                table: "EggGraderType",
                column: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraders_EggGraderType_EggGraderTypeId",
                table: "EggGraders",
                column: "EggGraderTypeId",
                principalTable: "EggGraderType",
                principalColumn: "Id");

            // Runs after the table is renamed back, so it must name "EggGraderType". It deletes
            // the row by the same fixed Guid that Up inserted.
            migrationBuilder.DeleteData(
                table: "EggGraderType",
                keyColumn: "Id",
                keyValue: new Guid("41070634-b4f1-4e30-b654-34ff5cc9a9aa"));
        }
        }
