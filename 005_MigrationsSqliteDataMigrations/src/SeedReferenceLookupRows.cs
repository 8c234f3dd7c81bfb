/*
 * Seeds fixed reference rows with MigrationBuilder.InsertData in Up and removes them in Down with
 * one DeleteData per row, keyed on Id alone. The literal ids written in both halves are all that
 * ties them together, so a changed id has to be changed in both places. Every row gets CreatedAt
 * and UpdatedAt of DateTime(1,1,1) with DateTimeKind.Unspecified, null CreatedByUserId and
 * UpdatedByUserId, and IsDeleted false. The target model comes from MigrationTargetModels.Build
 * through BuildTargetModel; the id 20261213140000 is later than every entry in Changes there, so
 * the current snapshot is used with nothing undone.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <summary>
    /// The rows the code finds by fixed id or code that the earlier migrations lacked: the product
    /// types, stock tracking types and base unit, the egg grades, defects and production systems,
    /// the production states, run statuses and supply statuses, the terminal screens, and the
    /// ISO 3166-1 countries.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20261213140000_SeedReferenceLookupRows")]
    public partial class SeedReferenceLookupRows : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The final group of each country's Id is its IsoNum padded to twelve digits, for
            // example 5e1c7a20-8b3d-4c6f-9a41-000000000004 for AF, AFG, 004. Rows run in ascending
            // IsoNum, not by the Portuguese Name, so 050 Bangladeche comes before 051 Arménia.
            // IsoNum is a string that keeps its leading zeros, as "004". Each row's values line up
            // by position with the ten names in columns.
            migrationBuilder.InsertData(
                table: "Countries",
                columns: new[] { "Id", "CreatedAt", "CreatedByUserId", "IsDeleted", "Iso2", "Iso3", "IsoNum", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000004"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AF", "AFG", "004", "Afeganistão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000008"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AL", "ALB", "008", "Albânia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000010"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AQ", "ATA", "010", "Antártida", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000012"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "DZ", "DZA", "012", "Argélia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000016"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AS", "ASM", "016", "Samoa Americana", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000020"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AD", "AND", "020", "Andorra", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000024"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AO", "AGO", "024", "Angola", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000028"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AG", "ATG", "028", "Antígua e Barbuda", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000031"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AZ", "AZE", "031", "Azerbaijão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000032"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AR", "ARG", "032", "Argentina", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000036"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AU", "AUS", "036", "Austrália", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000040"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AT", "AUT", "040", "Áustria", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000044"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BS", "BHS", "044", "Bahamas", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000048"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BH", "BHR", "048", "Barém", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000050"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BD", "BGD", "050", "Bangladeche", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000051"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AM", "ARM", "051", "Arménia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000052"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BB", "BRB", "052", "Barbados", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000056"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BE", "BEL", "056", "Bélgica", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000060"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BM", "BMU", "060", "Bermudas", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000064"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BT", "BTN", "064", "Butão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000068"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BO", "BOL", "068", "Bolívia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000070"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BA", "BIH", "070", "Bósnia e Herzegovina", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000072"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BW", "BWA", "072", "Botsuana", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000074"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BV", "BVT", "074", "Ilha Bouvet", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000076"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BR", "BRA", "076", "Brasil", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000084"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BZ", "BLZ", "084", "Belize", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000086"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IO", "IOT", "086", "Território Britânico do Oceano Índico", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000090"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SB", "SLB", "090", "Ilhas Salomão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000092"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "VG", "VGB", "092", "Ilhas Virgens, Britânicas", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000096"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BN", "BRN", "096", "Brunei", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000100"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BG", "BGR", "100", "Bulgária", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000104"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MM", "MMR", "104", "Birmânia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000108"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BI", "BDI", "108", "Burundi", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000112"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BY", "BLR", "112", "Bielorússia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000116"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KH", "KHM", "116", "Camboja", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000120"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CM", "CMR", "120", "Camarões", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000124"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CA", "CAN", "124", "Canadá", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000132"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CV", "CPV", "132", "Cabo Verde", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000136"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KY", "CYM", "136", "Ilhas Caimão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000140"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CF", "CAF", "140", "República Centro-Africana", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000144"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LK", "LKA", "144", "Sri Lanka", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000148"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TD", "TCD", "148", "Chade", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000152"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CL", "CHL", "152", "Chile", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000156"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CN", "CHN", "156", "China", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000158"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TW", "TWN", "158", "Taiwan", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000162"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CX", "CXR", "162", "Ilha Natal", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000166"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CC", "CCK", "166", "Ilhas Cocos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000170"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CO", "COL", "170", "Colômbia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000174"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KM", "COM", "174", "Comores", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000175"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "YT", "MYT", "175", "Mayotte", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000178"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CG", "COG", "178", "Congo", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000180"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CD", "COD", "180", "Congo, República Democrática do", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000184"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CK", "COK", "184", "Ilhas Cook", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000188"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CR", "CRI", "188", "Costa Rica", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000191"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "HR", "HRV", "191", "Croácia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000192"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CU", "CUB", "192", "Cuba", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000196"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CY", "CYP", "196", "Chipre", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000203"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CZ", "CZE", "203", "Chéquia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000204"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BJ", "BEN", "204", "Benim", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000208"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "DK", "DNK", "208", "Dinamarca", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000212"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "DM", "DMA", "212", "Dominica", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000214"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "DO", "DOM", "214", "República Dominicana", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000218"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "EC", "ECU", "218", "Equador", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000222"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SV", "SLV", "222", "El Salvador", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000226"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GQ", "GNQ", "226", "Guiné Equatorial", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000231"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ET", "ETH", "231", "Etiópia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000232"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ER", "ERI", "232", "Eritreia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000233"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "EE", "EST", "233", "Estónia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000234"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "FO", "FRO", "234", "Ilhas Faroé", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000238"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "FK", "FLK", "238", "Ilhas Falkland (Malvinas)", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000239"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GS", "SGS", "239", "Ilhas Geórgia do Sul e Sandwich do Sul", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000242"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "FJ", "FJI", "242", "Fiji", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000246"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "FI", "FIN", "246", "Finlândia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000248"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AX", "ALA", "248", "Ilhas Alanda", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000250"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "FR", "FRA", "250", "França", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000254"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GF", "GUF", "254", "Guiana Francesa", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000258"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PF", "PYF", "258", "Polinésia Francesa", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000260"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TF", "ATF", "260", "Territórios Franceses do Sul", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000262"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "DJ", "DJI", "262", "Djibouti", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000266"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GA", "GAB", "266", "Gabão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000268"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GE", "GEO", "268", "Geórgia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000270"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GM", "GMB", "270", "Gâmbia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000275"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PS", "PSE", "275", "Palestina, Estado da", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000276"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "DE", "DEU", "276", "Alemanha", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000288"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GH", "GHA", "288", "Gana", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000292"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GI", "GIB", "292", "Gibraltar", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000296"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KI", "KIR", "296", "Kiribati", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000300"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GR", "GRC", "300", "Grécia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000304"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GL", "GRL", "304", "Gronelândia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000308"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GD", "GRD", "308", "Granada", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000312"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GP", "GLP", "312", "Guadalupe", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000316"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GU", "GUM", "316", "Guam", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000320"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GT", "GTM", "320", "Guatemala", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000324"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GN", "GIN", "324", "Guiné", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000328"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GY", "GUY", "328", "Guiana", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000332"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "HT", "HTI", "332", "Haiti", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000334"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "HM", "HMD", "334", "Ilha Heard e Ilhas McDonald", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000336"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "VA", "VAT", "336", "Santa Sé (Estado da Cidade do Vaticano)", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000340"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "HN", "HND", "340", "Honduras", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000344"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "HK", "HKG", "344", "Hong Kong", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000348"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "HU", "HUN", "348", "Hungria", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000352"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IS", "ISL", "352", "Islândia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000356"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IN", "IND", "356", "Índia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000360"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ID", "IDN", "360", "Indonésia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000364"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IR", "IRN", "364", "Irão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000368"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IQ", "IRQ", "368", "Iraque", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000372"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IE", "IRL", "372", "Irlanda", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000376"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IL", "ISR", "376", "Israel", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000380"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IT", "ITA", "380", "Itália", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000384"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CI", "CIV", "384", "Costa do Marfim", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000388"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "JM", "JAM", "388", "Jamaica", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000392"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "JP", "JPN", "392", "Japão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000398"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KZ", "KAZ", "398", "Cazaquistão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000400"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "JO", "JOR", "400", "Jordânia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000404"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KE", "KEN", "404", "Quénia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000408"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KP", "PRK", "408", "Coreia do Norte", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000410"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KR", "KOR", "410", "Coreia do Sul", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000414"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KW", "KWT", "414", "Kuwait", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000417"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KG", "KGZ", "417", "Quirguistão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000418"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LA", "LAO", "418", "Laos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000422"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LB", "LBN", "422", "Líbano", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000426"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LS", "LSO", "426", "Lesoto", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000428"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LV", "LVA", "428", "Letónia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000430"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LR", "LBR", "430", "Libéria", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000434"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LY", "LBY", "434", "Líbia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000438"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LI", "LIE", "438", "Liechtenstein", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000440"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LT", "LTU", "440", "Lituânia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000442"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LU", "LUX", "442", "Luxemburgo", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000446"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MO", "MAC", "446", "Macau", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000450"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MG", "MDG", "450", "Madagáscar", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000454"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MW", "MWI", "454", "Malawi", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000458"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MY", "MYS", "458", "Malásia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000462"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MV", "MDV", "462", "Maldivas", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000466"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ML", "MLI", "466", "Mali", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000470"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MT", "MLT", "470", "Malta", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000474"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MQ", "MTQ", "474", "Martinica", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000478"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MR", "MRT", "478", "Mauritânia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000480"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MU", "MUS", "480", "Maurícia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000484"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MX", "MEX", "484", "México", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000492"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MC", "MCO", "492", "Mónaco", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000496"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MN", "MNG", "496", "Mongólia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000498"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MD", "MDA", "498", "Moldávia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000499"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ME", "MNE", "499", "Montenegro", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000500"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MS", "MSR", "500", "Monserrate", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000504"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MA", "MAR", "504", "Marrocos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000508"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MZ", "MOZ", "508", "Moçambique", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000512"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "OM", "OMN", "512", "Omã", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000516"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NA", "NAM", "516", "Namíbia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000520"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NR", "NRU", "520", "Nauru", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000524"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NP", "NPL", "524", "Nepal", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000528"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NL", "NLD", "528", "Países Baixos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000531"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CW", "CUW", "531", "Curação", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000533"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AW", "ABW", "533", "Aruba", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000534"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SX", "SXM", "534", "São Martinho (Países Baixos)", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000535"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BQ", "BES", "535", "Bonaire, Santo Eustáquio e Saba", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000540"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NC", "NCL", "540", "Nova Caledónia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000548"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "VU", "VUT", "548", "Vanuatu", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000554"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NZ", "NZL", "554", "Nova Zelândia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000558"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NI", "NIC", "558", "Nicarágua", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000562"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NE", "NER", "562", "Níger", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000566"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NG", "NGA", "566", "Nigéria", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000570"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NU", "NIU", "570", "Niue", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000574"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NF", "NFK", "574", "Ilha Norfolk", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000578"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "NO", "NOR", "578", "Noruega", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000580"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MP", "MNP", "580", "Ilhas Marianas do Norte", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000581"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "UM", "UMI", "581", "Ilhas Menores Distantes dos Estados Unidos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000583"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "FM", "FSM", "583", "Micronésia, Estados Federados da", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000584"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MH", "MHL", "584", "Ilhas Marshall", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000585"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PW", "PLW", "585", "Palau", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000586"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PK", "PAK", "586", "Paquistão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000591"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PA", "PAN", "591", "Panamá", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000598"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PG", "PNG", "598", "Papua Nova Guiné", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000600"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PY", "PRY", "600", "Paraguai", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000604"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PE", "PER", "604", "Peru", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000608"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PH", "PHL", "608", "Filipinas", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000612"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PN", "PCN", "612", "Pitcairn", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000616"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PL", "POL", "616", "Polónia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000620"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PT", "PRT", "620", "Portugal", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000624"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GW", "GNB", "624", "Guiné-Bissáu", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000626"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TL", "TLS", "626", "Timor-Leste", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000630"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PR", "PRI", "630", "Porto Rico", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000634"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "QA", "QAT", "634", "Catar", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000638"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "RE", "REU", "638", "Ilha Reunião", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000642"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "RO", "ROU", "642", "Roménia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000643"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "RU", "RUS", "643", "Federação Russa", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000646"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "RW", "RWA", "646", "Ruanda", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000652"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BL", "BLM", "652", "Saint Barthélemy", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000654"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SH", "SHN", "654", "Santa Helena, Ascensão e Tristão da Cunha", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000659"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "KN", "KNA", "659", "São Cristóvão e Nevis", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000660"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AI", "AIA", "660", "Anguilla", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000662"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "LC", "LCA", "662", "Santa Lúcia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000663"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MF", "MAF", "663", "São Martin (Território Francês)", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000666"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PM", "SPM", "666", "Saint Pierre e Miquelon", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000670"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "VC", "VCT", "670", "São Vicente e Granadinas", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000674"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SM", "SMR", "674", "San Marino", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000678"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ST", "STP", "678", "São Tomé e Príncipe", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000682"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SA", "SAU", "682", "Arábia Saudita", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000686"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SN", "SEN", "686", "Senegal", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000688"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "RS", "SRB", "688", "Sérvia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000690"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SC", "SYC", "690", "Seychelles", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000694"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SL", "SLE", "694", "Serra Leoa", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000702"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SG", "SGP", "702", "Singapura", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000703"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SK", "SVK", "703", "Eslováquia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000704"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "VN", "VNM", "704", "Vietname", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000705"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SI", "SVN", "705", "Eslovénia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000706"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SO", "SOM", "706", "Somália", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000710"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ZA", "ZAF", "710", "África do Sul", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000716"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ZW", "ZWE", "716", "Zimbábue", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000724"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ES", "ESP", "724", "Espanha", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000728"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SS", "SSD", "728", "Sudão do Sul", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000729"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SD", "SDN", "729", "Sudão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000732"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "EH", "ESH", "732", "Saara Ocidental", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000740"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SR", "SUR", "740", "Suriname", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000744"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SJ", "SJM", "744", "Svalbard e Jan Mayen", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000748"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SZ", "SWZ", "748", "Suazilândia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000752"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SE", "SWE", "752", "Suécia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000756"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "CH", "CHE", "756", "Suíça", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000760"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "SY", "SYR", "760", "Síria", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000762"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TJ", "TJK", "762", "Tajiquistão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000764"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TH", "THA", "764", "Tailândia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000768"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TG", "TGO", "768", "Togo", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000772"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TK", "TKL", "772", "Tokelau", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000776"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TO", "TON", "776", "Tonga", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000780"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TT", "TTO", "780", "Trindade e Tobago", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000784"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "AE", "ARE", "784", "Emirados Árabes Unidos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000788"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TN", "TUN", "788", "Tunísia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000792"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TR", "TUR", "792", "Turquia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000795"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TM", "TKM", "795", "Turquemenistão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000796"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TC", "TCA", "796", "Ilhas Turcas e Caicos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000798"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TV", "TUV", "798", "Tuvalu", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000800"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "UG", "UGA", "800", "Uganda", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000804"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "UA", "UKR", "804", "Ucrânia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000807"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "MK", "MKD", "807", "Macedónia do Norte", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000818"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "EG", "EGY", "818", "Egito", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000826"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GB", "GBR", "826", "Reino Unido", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000831"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "GG", "GGY", "831", "Guernsey", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000832"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "JE", "JEY", "832", "Jersey", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000833"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "IM", "IMN", "833", "Ilha de Man", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000834"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "TZ", "TZA", "834", "Tanzânia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000840"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "US", "USA", "840", "Estados Unidos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000850"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "VI", "VIR", "850", "Ilhas Virgens, Estados Unidos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000854"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "BF", "BFA", "854", "Burkina Faso", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000858"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "UY", "URY", "858", "Uruguai", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000860"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "UZ", "UZB", "860", "Uzbequistão", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000862"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "VE", "VEN", "862", "Venezuela", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000876"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "WF", "WLF", "876", "Wallis e Futuna", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000882"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "WS", "WSM", "882", "Samoa", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000887"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "YE", "YEM", "887", "Iémen", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000894"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "ZM", "ZMB", "894", "Zâmbia", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Two defects keyed by Code, "dirty" and "cracked", with Portuguese display names. In
            // this table and every table below, rows are listed in ascending Id order, which is
            // why they do not follow Code.
            migrationBuilder.InsertData(
                table: "EggDefects",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("01d798b5-1f35-4158-aacf-ec229a5bf2e0"), "dirty", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Sujo", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("527fda19-350b-4a68-a2af-9578a6bbba53"), "cracked", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Partido", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Grades A and B. This table and EggProductionSystems have a Description column, so
            // each row has one more value than a defect row; a row's values must match the columns
            // array in length and order.
            migrationBuilder.InsertData(
                table: "EggGrades",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "Description", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("00810bea-164e-4f81-ab39-ace600a7876a"), "A", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "", false, "Categoria A", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("63a469b5-ddc9-4625-bbf2-8183dac9dd02"), "B", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "", false, "Categoria B", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Code here is an integer from 0 to 3, not a string as in the other lookup tables, so
            // anything that looks these rows up by code compares numbers. Sorted by Id, the rows
            // come out with codes 2, 1, 3, 0.
            migrationBuilder.InsertData(
                table: "EggProductionSystems",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "Description", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("0b895690-9c81-48ea-a8c0-8209c86b3baa"), 2, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "", false, "Solo", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("0bd5ca39-2d49-4a13-a272-00b17d92e2d2"), 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "", false, "Ar Livre", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("1ff59cca-cda7-49c8-aad9-bceb0e667323"), 3, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "", false, "Gaiola", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("22d00a39-55a7-40c9-9b3d-725ee3cc0e26"), 0, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "", false, "Biológico", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // IsComponent is true for consumable, packingmaterial and rawegg and false for
            // gradedegg, packagedegg and byproduct. The LotTypeId values end in 9b01 to 9b04, and
            // this migration does not insert those rows. gradedegg and packagedegg share the id
            // ending 9b03, and consumable and packingmaterial share the one ending 9b04. Where a
            // foreign key on LotTypeId is enforced, Up depends on those rows already existing.
            migrationBuilder.InsertData(
                table: "ProductTypes",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsComponent", "IsDeleted", "LotTypeId", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("0180263b-94ca-44c7-85f1-af1890782e62"), "gradedegg", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, false, new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b03"), "Ovo Classificado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("168d0edb-1e4d-47c1-b6cb-9cc76838eec3"), "consumable", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b04"), "Consumível", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2e18a284-7d78-412f-b5a1-35433b4101a3"), "packagedegg", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, false, new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b03"), "Ovo Embalado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("3f2bc49f-006e-4e8e-a2f7-a600417f2c07"), "packingmaterial", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b04"), "Material de Embalagem", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("8af6e5e7-4258-42f0-9c67-4482518079d1"), "rawegg", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b01"), "Ovo Cru", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("c61fd464-a81e-41a7-acf5-726619e7c56f"), "byproduct", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, false, new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b02"), "Subproduto", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Six run statuses whose ids differ only in the last digit, 1 to 6, in the order
            // draft, open, in_progress, ready, stopped, finished, and all have IsActive true. The
            // codes are snake_case, as in "in_progress", unlike the camelCase codes in
            // ProductionStates below, so a lookup by code must use the spelling of its own table.
            migrationBuilder.InsertData(
                table: "ProductionRunStatuses",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsActive", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000001"), "draft", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Rascunho", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000002"), "open", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Aberto", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000003"), "in_progress", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Em Curso", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000004"), "ready", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Pronto", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000005"), "stopped", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Parado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000006"), "finished", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Terminado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // These ids share the run-status prefix except for b5e3 instead of b5e2 in the fourth
            // group, so they do not clash with the run-status ids ending in 1 and 2. Color holds a
            // hex RGB string such as "#28A745".
            migrationBuilder.InsertData(
                table: "ProductionRunSupplyStatuses",
                columns: new[] { "Id", "Code", "Color", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("4e8b2c71-9d3a-4f06-b5e3-000000000001"), "active", "#28A745", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Ativo", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("4e8b2c71-9d3a-4f06-b5e3-000000000002"), "waiting", "#A0AEC0", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Em Espera", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Eight states, each with a Color. The codes are camelCase ("inProgress") and include
            // confirmed, pending and paused, which the run statuses lack. open is found only among
            // the run statuses. In ascending Id order the codes follow no sequence of their own.
            migrationBuilder.InsertData(
                table: "ProductionStates",
                columns: new[] { "Id", "Code", "Color", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("181ea5e8-6161-449d-abd2-e92a87bf876d"), "confirmed", "#17A2B8", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Confirmado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("7df641f6-c58a-477c-bbbb-43585ec068b2"), "ready", "#007BFF", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Pronto", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("84b0b63b-0244-4228-bc82-4f4c7bec224d"), "inProgress", "#28A745", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Em Curso", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("8536e131-0c24-40bd-84a4-2e6fd70246bc"), "stopped", "#6C757D", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Parado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("8c5f1415-fd8c-41bf-afb4-01ab19cd724b"), "draft", "#A0AEC0", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Rascunho", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("cc90888c-2ef0-4a16-800c-8d6bae50c74a"), "finished", "#4CAF50", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Terminado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("e0dab92f-c683-4016-9b1b-d4719e86207e"), "pending", "#6F42C1", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Pendente", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("fb27836c-0f0d-4be2-a23e-8f85db834cca"), "paused", "#F59E0B", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Em Pausa", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Three tracking modes: lot, quantity and none. none is a row of its own, so "no
            // tracking" can be referred to by Id in the same way as the other two.
            migrationBuilder.InsertData(
                table: "StockTrackingTypes",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("7f162576-0291-499b-b893-c90d45c52b16"), "lot", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Lote", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("b850ab42-e99c-4a5b-b5a5-6b9d330d085b"), "quantity", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Quantidade", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("d7941425-0836-4613-a9a5-c8f676b26b16"), "none", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Sem Controlo", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Twelve screens, all with IsActive true, whose Code values are camelCase strings such
            // as "transportReceipt"; Name holds the Portuguese label.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsActive", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("0b18c620-e3f0-4e1a-b309-42ef9f3d77a1"), "transportReceipt", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Receção de Transporte", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("17d7343b-9d23-4e6e-b00e-e05eaa99549c"), "supplierReceipt", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Receção de Mercadoria", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2921e236-df13-4e63-8616-fa0445a7ec7e"), "eggsReceipt", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Receção de Ovos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("3d978b09-8712-4455-a60f-33b68a96f170"), "shipping", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Expedição", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("50e3dfea-b4c4-4480-a2ff-922a7cb7081d"), "production", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Produção", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("56c11c77-bb1d-4123-b881-cb1e1f2fb8bf"), "packingMaterialTransport", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Transporte de Material de Embalagem", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("60fdc67f-8ea9-417c-b0ad-1869f18e2247"), "eggEntry", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Entrada de Ovos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("8d83aac4-8d31-4746-b698-82b6dd770813"), "eggTransport", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Transporte de Ovos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("aaaee241-3937-42fb-859c-6a76d7e5e3c1"), "productionByproducts", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Subprodutos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("c05e3783-2b82-4b9e-979e-3783739d5ae5"), "internalMovement", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Movimento Interno", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("c09c06a9-63aa-4b09-a5fe-ab82c2d54abe"), "productionReplenishments", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Abastecimentos", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("fe306012-55e3-4aa2-85d6-9a72201883dc"), "productionConfirmation", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Confirmação de Produção", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // This is a single row, so values is a one-dimensional object[] rather than the
            // object[,] used above. Its fifteen entries still line up by position with the fifteen
            // columns. The unit "un" has Factor 1m, a null BaseUomId and CategoryId,
            // IsReferenceUnit and IsSystemBaseUnit both true, and UomType "General", so it refers
            // to no other unit.
            migrationBuilder.InsertData(
                table: "UOM",
                columns: new[] { "Id", "Abbreviation", "BaseUomId", "CategoryId", "CreatedAt", "CreatedByUserId", "Factor", "IsActive", "IsDeleted", "IsReferenceUnit", "IsSystemBaseUnit", "Name", "UomType", "UpdatedAt", "UpdatedByUserId" },
                values: new object[] { new Guid("4f36f3fe-f2b6-4e92-8e3f-cce7c21c05d1"), "un", null, null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, 1m, true, false, true, true, "Unidade", "General", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the rows in the same table order that Up used. This first one is
            // Afeganistão, AF/AFG, whose Id ends in its IsoNum, 004.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000004"));

            // Removes Albânia (AL, ALB); its Id ends in 008, the IsoNum that Up stored for it.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000008"));

            // Takes out Antártida, AQ and ATA, the row Up seeded with IsoNum 010.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000010"));

            // Deletes Argélia, DZ/DZA, IsoNum 012; the alpha codes play no part in the match, only
            // Id does.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000012"));

            // Removes Samoa Americana (AS, ASM, 016). This is a separate row from Samoa, which has
            // IsoNum 882 and is deleted near the end.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000016"));

            // Takes out Andorra, AD/AND, inserted by Up with IsoNum 020.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000020"));

            // Deletes Angola (AO, AGO), the row whose Id ends in 024.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000024"));

            // Removes Antígua e Barbuda, AG/ATG, seeded with IsoNum 028.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000028"));

            // Takes out Azerbaijão (AZ, AZE, 031); Down keeps the ascending IsoNum order of the
            // list in Up.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000031"));

            // Deletes Argentina, AR/ARG, the row Up gives IsoNum 032.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000032"));

            // Removes Austrália (AU, AUS), whose Id ends in 036.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000036"));

            // Takes out Áustria, AT/AUT, inserted with IsoNum 040.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000040"));

            // Deletes Bahamas (BS, BHS, 044), matched on its Id alone.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000044"));

            // Removes Barém, BH/BHR, the row Up seeded with IsoNum 048.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000048"));

            // Takes out Bangladeche (BD, BGD, 050). It comes before Arménia because the order
            // follows IsoNum, not Name.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000050"));

            // Deletes Arménia, AM/ARM, whose Id ends in 051.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000051"));

            // Removes Barbados (BB, BRB), inserted with IsoNum 052.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000052"));

            // Takes out Bélgica, BE/BEL, the row with IsoNum 056.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000056"));

            // Deletes Bermudas (BM, BMU), whose Id ends in 060.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000060"));

            // Removes Butão, BT/BTN, seeded by Up with IsoNum 064.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000064"));

            // Takes out Bolívia (BO, BOL, 068), keyed on Id only.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000068"));

            // Deletes Bósnia e Herzegovina, BA/BIH, the row whose Id ends in 070.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000070"));

            // Removes Botsuana (BW, BWA), inserted with IsoNum 072.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000072"));

            // Takes out Ilha Bouvet, BV/BVT, the row with IsoNum 074.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000074"));

            // Deletes Brasil (BR, BRA), whose Id ends in 076.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000076"));

            // Removes Belize, BZ/BLZ, seeded with IsoNum 084. Because ids follow IsoNum, numbers
            // with no seeded country, such as 077 to 083, have no row.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000084"));

            // Takes out Território Britânico do Oceano Índico (IO, IOT), the row with IsoNum 086.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000086"));

            // Deletes Ilhas Salomão, SB/SLB, whose Id ends in 090.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000090"));

            // Removes Ilhas Virgens, Britânicas (VG, VGB, 092); the United States islands are a
            // separate row with IsoNum 850.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000092"));

            // Takes out Brunei, BN/BRN, inserted with IsoNum 096.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000096"));

            // Deletes Bulgária (BG, BGR), the first row whose IsoNum has no leading zero, 100.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000100"));

            // Removes Birmânia, MM/MMR, seeded with IsoNum 104.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000104"));

            // Takes out Burundi (BI, BDI), whose Id ends in 108.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000108"));

            // Deletes Bielorússia, BY/BLR, the row with IsoNum 112.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000112"));

            // Removes Camboja (KH, KHM), inserted with IsoNum 116.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000116"));

            // Takes out Camarões, CM/CMR, whose Id ends in 120.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000120"));

            // Deletes Canadá (CA, CAN), seeded with IsoNum 124.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000124"));

            // Removes Cabo Verde, CV/CPV, the row with IsoNum 132.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000132"));

            // Takes out Ilhas Caimão (KY, CYM), whose Id ends in 136.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000136"));

            // Deletes República Centro-Africana, CF/CAF, inserted with IsoNum 140.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000140"));

            // Removes Sri Lanka (LK, LKA), the row Up seeds with IsoNum 144.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000144"));

            // Takes out Chade, TD/TCD, whose Id ends in 148.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000148"));

            // Deletes Chile (CL, CHL), seeded with IsoNum 152.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000152"));

            // Removes China, CN/CHN, the row with IsoNum 156.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000156"));

            // Takes out Taiwan (TW, TWN), whose Id ends in 158.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000158"));

            // Deletes Ilha Natal, CX/CXR, inserted with IsoNum 162.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000162"));

            // Removes Ilhas Cocos (CC, CCK), the row with IsoNum 166.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000166"));

            // Takes out Colômbia, CO/COL, whose Id ends in 170.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000170"));

            // Deletes Comores (KM, COM), seeded with IsoNum 174.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000174"));

            // Removes Mayotte, YT/MYT, the row with IsoNum 175.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000175"));

            // Takes out Congo (CG, COG, 178); the Democratic Republic is its own row, deleted next
            // with 180.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000178"));

            // Deletes Congo, República Democrática do, CD/COD, whose Id ends in 180.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000180"));

            // Removes Ilhas Cook (CK, COK), inserted with IsoNum 184.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000184"));

            // Takes out Costa Rica, CR/CRI, the row with IsoNum 188.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000188"));

            // Deletes Croácia (HR, HRV), whose Id ends in 191.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000191"));

            // Removes Cuba, CU/CUB, seeded with IsoNum 192.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000192"));

            // Takes out Chipre (CY, CYP), the row with IsoNum 196.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000196"));

            // Deletes Chéquia, CZ/CZE, whose Id ends in 203.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000203"));

            // Removes Benim (BJ, BEN), inserted with IsoNum 204.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000204"));

            // Takes out Dinamarca, DK/DNK, the row with IsoNum 208.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000208"));

            // Deletes Dominica (DM, DMA, 212), a different row from República Dominicana, which is
            // removed next with 214.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000212"));

            // Removes República Dominicana, DO/DOM, whose Id ends in 214.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000214"));

            // Takes out Equador (EC, ECU), seeded with IsoNum 218.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000218"));

            // Deletes El Salvador, SV/SLV, the row with IsoNum 222.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000222"));

            // Removes Guiné Equatorial (GQ, GNQ), whose Id ends in 226; Guiné and Guiné-Bissáu are
            // separate rows, 324 and 624.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000226"));

            // Takes out Etiópia, ET/ETH, inserted with IsoNum 231.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000231"));

            // Deletes Eritreia (ER, ERI), the row with IsoNum 232.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000232"));

            // Removes Estónia, EE/EST, whose Id ends in 233.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000233"));

            // Takes out Ilhas Faroé (FO, FRO), seeded with IsoNum 234.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000234"));

            // Deletes Ilhas Falkland (Malvinas), FK/FLK, the row with IsoNum 238.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000238"));

            // Removes Ilhas Geórgia do Sul e Sandwich do Sul (GS, SGS, 239), a different row from
            // Geórgia, 268.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000239"));

            // Takes out Fiji, FJ/FJI, whose Id ends in 242.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000242"));

            // Deletes Finlândia (FI, FIN), inserted with IsoNum 246.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000246"));

            // Removes Ilhas Alanda, AX/ALA, the row with IsoNum 248.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000248"));

            // Takes out França (FR, FRA), whose Id ends in 250.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000250"));

            // Deletes Guiana Francesa, GF/GUF, seeded with IsoNum 254; Guiana itself is the row
            // with 328.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000254"));

            // Removes Polinésia Francesa (PF, PYF), the row with IsoNum 258.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000258"));

            // Takes out Territórios Franceses do Sul, TF/ATF, whose Id ends in 260.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000260"));

            // Deletes Djibouti (DJ, DJI), inserted with IsoNum 262.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000262"));

            // Removes Gabão, GA/GAB, the row with IsoNum 266.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000266"));

            // Takes out Geórgia (GE, GEO), whose Id ends in 268.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000268"));

            // Deletes Gâmbia, GM/GMB, seeded with IsoNum 270.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000270"));

            // Removes Palestina, Estado da (PS, PSE), the row with IsoNum 275.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000275"));

            // Takes out Alemanha, DE/DEU, whose Id ends in 276.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000276"));

            // Deletes Gana (GH, GHA), inserted with IsoNum 288.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000288"));

            // Removes Gibraltar, GI/GIB, the row with IsoNum 292.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000292"));

            // Takes out Kiribati (KI, KIR), whose Id ends in 296.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000296"));

            // Deletes Grécia, GR/GRC, seeded with IsoNum 300.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000300"));

            // Removes Gronelândia (GL, GRL), the row with IsoNum 304.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000304"));

            // Takes out Granada, GD/GRD, whose Id ends in 308.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000308"));

            // Deletes Guadalupe (GP, GLP), inserted with IsoNum 312.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000312"));

            // Removes Guam, GU/GUM, the row with IsoNum 316.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000316"));

            // Takes out Guatemala (GT, GTM), whose Id ends in 320.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000320"));

            // Deletes Guiné, GN/GIN, seeded with IsoNum 324.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000324"));

            // Removes Guiana (GY, GUY), the row with IsoNum 328.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000328"));

            // Takes out Haiti, HT/HTI, whose Id ends in 332.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000332"));

            // Deletes Ilha Heard e Ilhas McDonald (HM, HMD), inserted with IsoNum 334.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000334"));

            // Removes Santa Sé (Estado da Cidade do Vaticano), VA/VAT, the row with IsoNum 336.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000336"));

            // Takes out Honduras (HN, HND), whose Id ends in 340.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000340"));

            // Deletes Hong Kong, HK/HKG, seeded with IsoNum 344.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000344"));

            // Removes Hungria (HU, HUN), the row with IsoNum 348.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000348"));

            // Takes out Islândia, IS/ISL, whose Id ends in 352.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000352"));

            // Deletes Índia (IN, IND), inserted with IsoNum 356.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000356"));

            // Removes Indonésia, ID/IDN, the row with IsoNum 360.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000360"));

            // Takes out Irão (IR, IRN), whose Id ends in 364.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000364"));

            // Deletes Iraque, IQ/IRQ, seeded with IsoNum 368.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000368"));

            // Removes Irlanda (IE, IRL), the row with IsoNum 372.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000372"));

            // Takes out Israel, IL/ISR, whose Id ends in 376.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000376"));

            // Deletes Itália (IT, ITA), inserted with IsoNum 380.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000380"));

            // Removes Costa do Marfim, CI/CIV, the row with IsoNum 384.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000384"));

            // Takes out Jamaica (JM, JAM), whose Id ends in 388.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000388"));

            // Deletes Japão, JP/JPN, seeded with IsoNum 392.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000392"));

            // Removes Cazaquistão (KZ, KAZ), the row with IsoNum 398.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000398"));

            // Takes out Jordânia, JO/JOR, whose Id ends in 400.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000400"));

            // Deletes Quénia (KE, KEN), inserted with IsoNum 404.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000404"));

            // Removes Coreia do Norte, KP/PRK, the row with IsoNum 408; Coreia do Sul follows as
            // 410.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000408"));

            // Takes out Coreia do Sul (KR, KOR), whose Id ends in 410.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000410"));

            // Deletes Kuwait, KW/KWT, seeded with IsoNum 414.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000414"));

            // Removes Quirguistão (KG, KGZ), the row with IsoNum 417.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000417"));

            // Takes out Laos, LA/LAO, whose Id ends in 418.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000418"));

            // Deletes Líbano (LB, LBN), inserted with IsoNum 422.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000422"));

            // Removes Lesoto, LS/LSO, the row with IsoNum 426.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000426"));

            // Takes out Letónia (LV, LVA), whose Id ends in 428.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000428"));

            // Deletes Libéria, LR/LBR, seeded with IsoNum 430.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000430"));

            // Removes Líbia (LY, LBY), the row with IsoNum 434.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000434"));

            // Takes out Liechtenstein, LI/LIE, whose Id ends in 438.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000438"));

            // Deletes Lituânia (LT, LTU), inserted with IsoNum 440.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000440"));

            // Removes Luxemburgo, LU/LUX, the row with IsoNum 442.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000442"));

            // Takes out Macau (MO, MAC), whose Id ends in 446.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000446"));

            // Deletes Madagáscar, MG/MDG, seeded with IsoNum 450.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000450"));

            // Removes Malawi (MW, MWI), the row with IsoNum 454.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000454"));

            // Takes out Malásia, MY/MYS, whose Id ends in 458.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000458"));

            // Deletes Maldivas (MV, MDV), inserted with IsoNum 462.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000462"));

            // Removes Mali, ML/MLI, the row with IsoNum 466.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000466"));

            // Takes out Malta (MT, MLT), whose Id ends in 470.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000470"));

            // Deletes Martinica, MQ/MTQ, seeded with IsoNum 474.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000474"));

            // Removes Mauritânia (MR, MRT), the row with IsoNum 478.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000478"));

            // Takes out Maurícia, MU/MUS, whose Id ends in 480.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000480"));

            // Deletes México (MX, MEX), inserted with IsoNum 484.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000484"));

            // Removes Mónaco, MC/MCO, the row with IsoNum 492.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000492"));

            // Takes out Mongólia (MN, MNG), whose Id ends in 496.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000496"));

            // Deletes Moldávia, MD/MDA, seeded with IsoNum 498.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000498"));

            // Removes Montenegro (ME, MNE), the row with IsoNum 499.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000499"));

            // Takes out Monserrate, MS/MSR, whose Id ends in 500.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000500"));

            // Deletes Marrocos (MA, MAR), inserted with IsoNum 504.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000504"));

            // Removes Moçambique, MZ/MOZ, the row with IsoNum 508.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000508"));

            // Takes out Omã (OM, OMN), whose Id ends in 512.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000512"));

            // Deletes Namíbia, NA/NAM, seeded with IsoNum 516.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000516"));

            // Removes Nauru (NR, NRU), the row with IsoNum 520.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000520"));

            // Takes out Nepal, NP/NPL, whose Id ends in 524.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000524"));

            // Deletes Países Baixos (NL, NLD), inserted with IsoNum 528.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000528"));

            // Removes Curação, CW/CUW, the row with IsoNum 531.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000531"));

            // Takes out Aruba (AW, ABW), whose Id ends in 533.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000533"));

            // Deletes São Martinho (Países Baixos), SX/SXM, IsoNum 534; the French part is a
            // separate row with 663.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000534"));

            // Removes Bonaire, Santo Eustáquio e Saba (BQ, BES), the row with IsoNum 535.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000535"));

            // Takes out Nova Caledónia, NC/NCL, whose Id ends in 540.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000540"));

            // Deletes Vanuatu (VU, VUT), inserted with IsoNum 548.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000548"));

            // Removes Nova Zelândia, NZ/NZL, the row with IsoNum 554.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000554"));

            // Takes out Nicarágua (NI, NIC), whose Id ends in 558.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000558"));

            // Deletes Níger, NE/NER, seeded with IsoNum 562; Nigéria is the next row, 566.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000562"));

            // Removes Nigéria (NG, NGA), the row with IsoNum 566.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000566"));

            // Takes out Niue, NU/NIU, whose Id ends in 570.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000570"));

            // Deletes Ilha Norfolk (NF, NFK), inserted with IsoNum 574.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000574"));

            // Removes Noruega, NO/NOR, the row with IsoNum 578.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000578"));

            // Takes out Ilhas Marianas do Norte (MP, MNP), whose Id ends in 580.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000580"));

            // Deletes Ilhas Menores Distantes dos Estados Unidos, UM/UMI, seeded with IsoNum 581.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000581"));

            // Removes Micronésia, Estados Federados da (FM, FSM), the row with IsoNum 583.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000583"));

            // Takes out Ilhas Marshall, MH/MHL, whose Id ends in 584.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000584"));

            // Deletes Palau (PW, PLW), inserted with IsoNum 585.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000585"));

            // Removes Paquistão, PK/PAK, the row with IsoNum 586.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000586"));

            // Takes out Panamá (PA, PAN), whose Id ends in 591.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000591"));

            // Deletes Papua Nova Guiné, PG/PNG, seeded with IsoNum 598.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000598"));

            // Removes Paraguai (PY, PRY), the row with IsoNum 600.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000600"));

            // Takes out Peru, PE/PER, whose Id ends in 604.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000604"));

            // Deletes Filipinas (PH, PHL), inserted with IsoNum 608.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000608"));

            // Removes Pitcairn, PN/PCN, the row with IsoNum 612.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000612"));

            // Takes out Polónia (PL, POL), whose Id ends in 616.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000616"));

            // Deletes Portugal, PT/PRT, seeded with IsoNum 620.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000620"));

            // Removes Guiné-Bissáu (GW, GNB), the row with IsoNum 624.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000624"));

            // Takes out Timor-Leste, TL/TLS, whose Id ends in 626.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000626"));

            // Deletes Porto Rico (PR, PRI), inserted with IsoNum 630.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000630"));

            // Removes Catar, QA/QAT, the row with IsoNum 634.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000634"));

            // Takes out Ilha Reunião (RE, REU), whose Id ends in 638.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000638"));

            // Deletes Roménia, RO/ROU, seeded with IsoNum 642.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000642"));

            // Removes Federação Russa (RU, RUS), the row with IsoNum 643.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000643"));

            // Takes out Ruanda, RW/RWA, whose Id ends in 646.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000646"));

            // Deletes Saint Barthélemy (BL, BLM), inserted with IsoNum 652.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000652"));

            // Removes Santa Helena, Ascensão e Tristão da Cunha, SH/SHN, the row with IsoNum 654.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000654"));

            // Takes out São Cristóvão e Nevis (KN, KNA), whose Id ends in 659.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000659"));

            // Deletes Anguilla, AI/AIA, seeded with IsoNum 660.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000660"));

            // Removes Santa Lúcia (LC, LCA), the row with IsoNum 662.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000662"));

            // Takes out São Martin (Território Francês), MF/MAF, whose Id ends in 663; the Dutch
            // part was removed earlier as 534.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000663"));

            // Deletes Saint Pierre e Miquelon (PM, SPM), inserted with IsoNum 666.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000666"));

            // Removes São Vicente e Granadinas, VC/VCT, the row with IsoNum 670.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000670"));

            // Takes out San Marino (SM, SMR), whose Id ends in 674.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000674"));

            // Deletes São Tomé e Príncipe, ST/STP, seeded with IsoNum 678.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000678"));

            // Removes Arábia Saudita (SA, SAU), the row with IsoNum 682.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000682"));

            // Takes out Senegal, SN/SEN, whose Id ends in 686.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000686"));

            // Deletes Sérvia (RS, SRB), inserted with IsoNum 688.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000688"));

            // Removes Seychelles, SC/SYC, the row with IsoNum 690.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000690"));

            // Takes out Serra Leoa (SL, SLE), whose Id ends in 694.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000694"));

            // Deletes Singapura, SG/SGP, seeded with IsoNum 702.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000702"));

            // Removes Eslováquia (SK, SVK), the row with IsoNum 703.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000703"));

            // Takes out Vietname, VN/VNM, whose Id ends in 704.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000704"));

            // Deletes Eslovénia (SI, SVN), inserted with IsoNum 705.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000705"));

            // Removes Somália, SO/SOM, the row with IsoNum 706.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000706"));

            // Takes out África do Sul (ZA, ZAF), whose Id ends in 710.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000710"));

            // Deletes Zimbábue, ZW/ZWE, seeded with IsoNum 716.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000716"));

            // Removes Espanha (ES, ESP), the row with IsoNum 724.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000724"));

            // Takes out Sudão do Sul, SS/SSD, whose Id ends in 728; Sudão follows as 729.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000728"));

            // Deletes Sudão (SD, SDN), inserted with IsoNum 729.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000729"));

            // Removes Saara Ocidental, EH/ESH, the row with IsoNum 732.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000732"));

            // Takes out Suriname (SR, SUR), whose Id ends in 740.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000740"));

            // Deletes Svalbard e Jan Mayen, SJ/SJM, seeded with IsoNum 744.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000744"));

            // Removes Suazilândia (SZ, SWZ), the row with IsoNum 748.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000748"));

            // Takes out Suécia, SE/SWE, whose Id ends in 752.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000752"));

            // Deletes Suíça (CH, CHE), inserted with IsoNum 756.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000756"));

            // Removes Síria, SY/SYR, the row with IsoNum 760.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000760"));

            // Takes out Tajiquistão (TJ, TJK), whose Id ends in 762.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000762"));

            // Deletes Tailândia, TH/THA, seeded with IsoNum 764.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000764"));

            // Removes Togo (TG, TGO), the row with IsoNum 768.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000768"));

            // Takes out Tokelau, TK/TKL, whose Id ends in 772.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000772"));

            // Deletes Tonga (TO, TON), inserted with IsoNum 776.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000776"));

            // Removes Trindade e Tobago, TT/TTO, the row with IsoNum 780.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000780"));

            // Takes out Emirados Árabes Unidos (AE, ARE), whose Id ends in 784.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000784"));

            // Deletes Tunísia, TN/TUN, seeded with IsoNum 788.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000788"));

            // Removes Turquia (TR, TUR), the row with IsoNum 792.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000792"));

            // Takes out Turquemenistão, TM/TKM, whose Id ends in 795.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000795"));

            // Deletes Ilhas Turcas e Caicos (TC, TCA), inserted with IsoNum 796.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000796"));

            // Removes Tuvalu, TV/TUV, the row with IsoNum 798.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000798"));

            // Takes out Uganda (UG, UGA), whose Id ends in 800.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000800"));

            // Deletes Ucrânia, UA/UKR, seeded with IsoNum 804.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000804"));

            // Removes Macedónia do Norte (MK, MKD), the row with IsoNum 807.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000807"));

            // Takes out Egito, EG/EGY, whose Id ends in 818.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000818"));

            // Deletes Reino Unido (GB, GBR), inserted with IsoNum 826.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000826"));

            // Removes Guernsey, GG/GGY, the row with IsoNum 831.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000831"));

            // Takes out Jersey (JE, JEY), whose Id ends in 832.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000832"));

            // Deletes Ilha de Man, IM/IMN, seeded with IsoNum 833.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000833"));

            // Removes Tanzânia (TZ, TZA), the row with IsoNum 834.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000834"));

            // Takes out Estados Unidos, US/USA, whose Id ends in 840.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000840"));

            // Deletes Ilhas Virgens, Estados Unidos (VI, VIR), inserted with IsoNum 850; the
            // British islands went earlier as 092.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000850"));

            // Removes Burkina Faso, BF/BFA, the row with IsoNum 854.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000854"));

            // Takes out Uruguai (UY, URY), whose Id ends in 858.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000858"));

            // Deletes Uzbequistão, UZ/UZB, seeded with IsoNum 860.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000860"));

            // Removes Venezuela (VE, VEN), the row with IsoNum 862.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000862"));

            // Takes out Wallis e Futuna, WF/WLF, whose Id ends in 876.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000876"));

            // Deletes Samoa (WS, WSM), inserted with IsoNum 882; Samoa Americana was removed near
            // the start as 016.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000882"));

            // Removes Iémen, YE/YEM, the row with IsoNum 887.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000887"));

            // Takes out Zâmbia (ZM, ZMB), the last country, IsoNum 894; the other lookup tables
            // follow in the same order as in Up.
            migrationBuilder.DeleteData(
                table: "Countries",
                keyColumn: "Id",
                keyValue: new Guid("5e1c7a20-8b3d-4c6f-9a41-000000000894"));

            // Moves on to EggDefects and removes the "dirty" defect, Name Sujo, the first of its
            // two rows in Id order.
            migrationBuilder.DeleteData(
                table: "EggDefects",
                keyColumn: "Id",
                keyValue: new Guid("01d798b5-1f35-4158-aacf-ec229a5bf2e0"));

            // Removes the "cracked" defect, Name Partido, after which none of this migration's
            // EggDefects rows remain.
            migrationBuilder.DeleteData(
                table: "EggDefects",
                keyColumn: "Id",
                keyValue: new Guid("527fda19-350b-4a68-a2af-9578a6bbba53"));

            // Deletes grade A, Categoria A, matched by its Id rather than its one-letter Code.
            migrationBuilder.DeleteData(
                table: "EggGrades",
                keyColumn: "Id",
                keyValue: new Guid("00810bea-164e-4f81-ab39-ace600a7876a"));

            // Deletes grade B, Categoria B, the second and last seeded grade.
            migrationBuilder.DeleteData(
                table: "EggGrades",
                keyColumn: "Id",
                keyValue: new Guid("63a469b5-ddc9-4625-bbf2-8183dac9dd02"));

            // Removes production system Code 2, Solo. Down goes in Id order, so the codes are
            // removed in the order 2, 1, 3, 0.
            migrationBuilder.DeleteData(
                table: "EggProductionSystems",
                keyColumn: "Id",
                keyValue: new Guid("0b895690-9c81-48ea-a8c0-8209c86b3baa"));

            // Removes production system Code 1, Ar Livre.
            migrationBuilder.DeleteData(
                table: "EggProductionSystems",
                keyColumn: "Id",
                keyValue: new Guid("0bd5ca39-2d49-4a13-a272-00b17d92e2d2"));

            // Removes production system Code 3, Gaiola.
            migrationBuilder.DeleteData(
                table: "EggProductionSystems",
                keyColumn: "Id",
                keyValue: new Guid("1ff59cca-cda7-49c8-aad9-bceb0e667323"));

            // Removes production system Code 0, Biológico, the last of the four.
            migrationBuilder.DeleteData(
                table: "EggProductionSystems",
                keyColumn: "Id",
                keyValue: new Guid("22d00a39-55a7-40c9-9b3d-725ee3cc0e26"));

            // Deletes product type gradedegg, which Up seeds with IsComponent false and a
            // LotTypeId ending in 9b03.
            migrationBuilder.DeleteData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("0180263b-94ca-44c7-85f1-af1890782e62"));

            // Deletes product type consumable, which Up seeds with IsComponent true and a
            // LotTypeId ending in 9b04.
            migrationBuilder.DeleteData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("168d0edb-1e4d-47c1-b6cb-9cc76838eec3"));

            // Deletes packagedegg, which shares the lot type ending in 9b03 with gradedegg.
            migrationBuilder.DeleteData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("2e18a284-7d78-412f-b5a1-35433b4101a3"));

            // Deletes packingmaterial, which has IsComponent true and shares the lot type ending
            // in 9b04 with consumable.
            migrationBuilder.DeleteData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("3f2bc49f-006e-4e8e-a2f7-a600417f2c07"));

            // Deletes rawegg, the only seeded product type on the lot type ending in 9b01.
            migrationBuilder.DeleteData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("8af6e5e7-4258-42f0-9c67-4482518079d1"));

            // Deletes byproduct, the only one on the lot type ending in 9b02; the lot type rows
            // are left alone because this migration does not insert them.
            migrationBuilder.DeleteData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("c61fd464-a81e-41a7-acf5-726619e7c56f"));

            // Removes run status draft, whose id ends in 1; the six run-status ids differ only in
            // that final digit.
            migrationBuilder.DeleteData(
                table: "ProductionRunStatuses",
                keyColumn: "Id",
                keyValue: new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000001"));

            // Removes run status open, id ending in 2, a code for which ProductionStates has no
            // row.
            migrationBuilder.DeleteData(
                table: "ProductionRunStatuses",
                keyColumn: "Id",
                keyValue: new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000002"));

            // Removes in_progress, the snake_case run-status code, id ending in 3.
            migrationBuilder.DeleteData(
                table: "ProductionRunStatuses",
                keyColumn: "Id",
                keyValue: new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000003"));

            // Removes run status ready, id ending in 4; ProductionStates has its own ready row
            // with an unrelated id.
            migrationBuilder.DeleteData(
                table: "ProductionRunStatuses",
                keyColumn: "Id",
                keyValue: new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000004"));

            // Removes run status stopped, id ending in 5.
            migrationBuilder.DeleteData(
                table: "ProductionRunStatuses",
                keyColumn: "Id",
                keyValue: new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000005"));

            // Removes run status finished, id ending in 6, the last row of ProductionRunStatuses.
            migrationBuilder.DeleteData(
                table: "ProductionRunStatuses",
                keyColumn: "Id",
                keyValue: new Guid("4e8b2c71-9d3a-4f06-b5e2-000000000006"));

            // Removes supply status active, whose id differs from the run status draft only by
            // b5e3 in the fourth group.
            migrationBuilder.DeleteData(
                table: "ProductionRunSupplyStatuses",
                keyColumn: "Id",
                keyValue: new Guid("4e8b2c71-9d3a-4f06-b5e3-000000000001"));

            // Removes supply status waiting, Em Espera, the second and last supply status.
            migrationBuilder.DeleteData(
                table: "ProductionRunSupplyStatuses",
                keyColumn: "Id",
                keyValue: new Guid("4e8b2c71-9d3a-4f06-b5e3-000000000002"));

            // Deletes production state confirmed, which has no counterpart among the run statuses.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("181ea5e8-6161-449d-abd2-e92a87bf876d"));

            // Deletes the ready production state, Pronto, not the run status with the same code
            // removed above.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("7df641f6-c58a-477c-bbbb-43585ec068b2"));

            // Deletes inProgress, the camelCase counterpart of the run status in_progress.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("84b0b63b-0244-4228-bc82-4f4c7bec224d"));

            // Deletes the stopped production state, Parado.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("8536e131-0c24-40bd-84a4-2e6fd70246bc"));

            // Deletes the draft production state; in Up it has the same Color, "#A0AEC0", as the
            // supply status waiting.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("8c5f1415-fd8c-41bf-afb4-01ab19cd724b"));

            // Deletes the finished production state, Terminado.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("cc90888c-2ef0-4a16-800c-8d6bae50c74a"));

            // Deletes pending, Pendente, one of the states with no run-status counterpart.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("e0dab92f-c683-4016-9b1b-d4719e86207e"));

            // Deletes paused, Em Pausa, the last of the eight production states in Id order.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("fb27836c-0f0d-4be2-a23e-8f85db834cca"));

            // Removes the stock tracking type lot, Name Lote.
            migrationBuilder.DeleteData(
                table: "StockTrackingTypes",
                keyColumn: "Id",
                keyValue: new Guid("7f162576-0291-499b-b893-c90d45c52b16"));

            // Removes the stock tracking type quantity, Name Quantidade.
            migrationBuilder.DeleteData(
                table: "StockTrackingTypes",
                keyColumn: "Id",
                keyValue: new Guid("b850ab42-e99c-4a5b-b5a5-6b9d330d085b"));

            // Removes none, Sem Controlo, the third and last tracking type.
            migrationBuilder.DeleteData(
                table: "StockTrackingTypes",
                keyColumn: "Id",
                keyValue: new Guid("d7941425-0836-4613-a9a5-c8f676b26b16"));

            // Deletes the transportReceipt screen, Receção de Transporte; the twelve screens go in
            // the ascending Id order used in Up.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("0b18c620-e3f0-4e1a-b309-42ef9f3d77a1"));

            // Deletes the supplierReceipt screen, Receção de Mercadoria.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("17d7343b-9d23-4e6e-b00e-e05eaa99549c"));

            // Deletes the eggsReceipt screen, Receção de Ovos; eggEntry further down is a separate
            // screen with its own id.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("2921e236-df13-4e63-8616-fa0445a7ec7e"));

            // Deletes the shipping screen, Expedição.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("3d978b09-8712-4455-a60f-33b68a96f170"));

            // Deletes the production screen, Produção.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("50e3dfea-b4c4-4480-a2ff-922a7cb7081d"));

            // Deletes the packingMaterialTransport screen, Transporte de Material de Embalagem.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("56c11c77-bb1d-4123-b881-cb1e1f2fb8bf"));

            // Deletes the eggEntry screen, Entrada de Ovos.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("60fdc67f-8ea9-417c-b0ad-1869f18e2247"));

            // Deletes the eggTransport screen, Transporte de Ovos.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("8d83aac4-8d31-4746-b698-82b6dd770813"));

            // Deletes the productionByproducts screen, Subprodutos.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("aaaee241-3937-42fb-859c-6a76d7e5e3c1"));

            // Deletes the internalMovement screen, Movimento Interno.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("c05e3783-2b82-4b9e-979e-3783739d5ae5"));

            // Deletes the productionReplenishments screen, Abastecimentos.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("c09c06a9-63aa-4b09-a5fe-ab82c2d54abe"));

            // Deletes the productionConfirmation screen, the last of the twelve.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("fe306012-55e3-4aa2-85d6-9a72201883dc"));

            // Removes the single UOM row, unit "un". It was inserted with a one-dimensional values
            // array but is deleted by Id in the same way as every other row.
            migrationBuilder.DeleteData(
                table: "UOM",
                keyColumn: "Id",
                keyValue: new Guid("4f36f3fe-f2b6-4e92-8e3f-cce7c21c05d1"));
        }
    }
}
