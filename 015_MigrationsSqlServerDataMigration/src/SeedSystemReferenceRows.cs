/*
 * Seeds fixed reference rows through one EF Core migration. Up inserts a blank company row, forty
 * rows that map document types to statuses across twelve document types, one handling-unit type,
 * four location types, four lot types and three virtual locations, each under a hard-coded Guid.
 * Down deletes each of those rows again by the same Id. Up inserts no document types or statuses
 * of its own; the mapping rows only carry their Guids. Up adds the location types before the
 * Locations that name the warehouse type, and Down removes that warehouse type only after those
 * Locations. Every row sets CreatedAt and UpdatedAt to DateTime(1,1,1), which equals
 * DateTime.MinValue, and leaves both user columns null.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    /// <summary>
    /// The rows the code finds by fixed id or code that the initial migration lacked: the location
    /// and lot types, the virtual production, in-transit and breakage locations, the pallet
    /// handling-unit type, and the statuses each document type passes through.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20261213120000_SeedSystemReferenceRows")]
    public partial class SeedSystemReferenceRows : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The company is one row under the empty Guid (DBCompanyService); it starts blank and is
            // filled in on the company screen.
            migrationBuilder.InsertData(
                table: "Company",
                columns: new[] { "Id", "Address", "City", "CountryId", "CreatedAt", "CreatedByUserId", "GS1Prefix", "Gln", "IsDeleted", "Name", "Phone", "PostalCode", "UpdatedAt", "UpdatedByUserId", "VatNumber" },
                values: new object[] { Guid.Empty, "", "", null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "", "", false, "", "", "", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "" });

            // Each inner row binds by position to the columns array, so adding or moving a column
            // means editing all forty rows at the same place. Rows are grouped by DocumentTypeId.
            // The Id's trailing digits give the group and then the SortOrder, so ...0603 is the
            // sixth group's row with SortOrder 3. In all forty rows CanBeSelected is true and
            // IsDeleted is false. AllowEdit and IsInitial are set only on the SortOrder 1 rows.
            // Every SortOrder 4 and 5 row has IsFinal set, and no SortOrder 5 row sets any of the
            // four Moves flags.
            migrationBuilder.InsertData(
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "Id", "AllowEdit", "CanBeCanceled", "CanBeSelected", "CreatedAt", "CreatedByUserId", "DocumentStatusId", "DocumentTypeId", "IsDeleted", "IsFinal", "IsInitial", "MovesIncoming", "MovesOutgoing", "MovesStockIn", "MovesStockOut", "SortOrder", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000101"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000104"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), false, true, false, false, false, true, true, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000105"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000201"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000204"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c"), false, true, false, false, false, true, false, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000205"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000301"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, false, true, false, true, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000302"), false, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, false, false, false, true, false, false, 2, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000304"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, true, false, false, false, false, false, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000305"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000401"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000404"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), false, true, false, false, false, true, true, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000405"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000501"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000504"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), false, true, false, false, false, true, false, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000505"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000601"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000603"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("178a7bde-1ff8-40ca-aa2e-685412159003"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), false, false, false, false, false, false, true, 3, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000604"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), false, true, false, false, false, true, true, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000605"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000701"), true, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), false, false, true, false, false, true, true, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000702"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), false, false, false, false, false, true, true, 2, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000704"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), false, true, false, false, false, true, true, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000705"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000801"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000804"), false, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), false, true, false, false, false, true, true, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000805"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000901"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000904"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, true, false, false, false, true, true, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000905"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001001"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, false, true, true, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001002"), false, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, false, false, true, false, false, false, 2, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001004"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, true, false, false, false, false, false, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001005"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001101"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001104"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), false, true, false, false, false, true, false, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001105"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001201"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), false, false, true, false, false, false, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001204"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), false, true, false, false, false, true, false, 4, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001205"), false, false, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), false, true, false, false, false, false, false, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Only one row, so values is a flat object[] rather than the two-dimensional arrays
            // used for the other tables. Quantity goes in as the double 0.0 and IsActive as true,
            // so the pallet type is usable from the start but carries no quantity until one is
            // set.
            migrationBuilder.InsertData(
                table: "HandlingUnitTypes",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsActive", "IsDeleted", "Name", "Quantity", "UpdatedAt", "UpdatedByUserId" },
                values: new object[] { new Guid("6a4c1e8b-2d5f-4e37-8b90-1f3a5c7e9d01"), "pallet", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, "Palete", 0.0, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null });

            // All four location types have IsSystem set, and each of the other three flags is set
            // on just one row. HasStock is set only on warehouse, ProducesEggs only on
            // egg_production_site and IsRoot only on site, so packing_centre has none of them. The
            // warehouse row ending 1a01 is the TypeId of all three Locations inserted below, which
            // is why this insert has to run before that one.
            migrationBuilder.InsertData(
                table: "LocationTypes",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "HasStock", "IsDeleted", "IsRoot", "IsSystem", "Name", "ProducesEggs", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a01"), "warehouse", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, false, false, true, "Armazém", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a02"), "packing_centre", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, false, false, true, "Centro de Embalagem", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a03"), "egg_production_site", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, false, false, true, "Pavilhão", true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a04"), "site", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, false, true, true, "Instalação", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // The five requirement columns take the text values Required, Optional or None. rawegg
            // requires producer code, production system and lay date, leaves best-before optional
            // and has None for production date. industryEgg requires production system and
            // production date, has None for best-before, and leaves producer code and lay date
            // optional. finishedProduct and custom are Optional in all five columns, so those two
            // rows differ only in Id, Code and Name.
            migrationBuilder.InsertData(
                table: "LotTypes",
                columns: new[] { "Id", "BestBeforeDateRequirement", "Code", "CreatedAt", "CreatedByUserId", "EggProducerCodeRequirement", "EggProductionSystemRequirement", "IsDeleted", "LayDateRequirement", "Name", "ProductionDateRequirement", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b01"), "Optional", "rawegg", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Required", "Required", false, "Required", "Ovo Cru", "None", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b02"), "None", "industryEgg", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Optional", "Required", false, "Optional", "Ovo para Indústria", "Required", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b03"), "Optional", "finishedProduct", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Optional", "Optional", false, "Optional", "Produto Acabado", "Optional", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b04"), "Optional", "custom", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Optional", "Optional", false, "Optional", "Personalizado", "Optional", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });

            // Three virtual locations, all active, without a parent and typed as warehouse, with
            // CanReceiveEggs, CanStoreFinishedProducts and CanSupplyProductionComponents all
            // false. PRODUCAO is the only one with IsProduction and TRANSITO the only one with
            // IsTransit. QUEBRAS has neither flag, so only its Id or Code tells it apart.
            // CountryId, EggGraderId, EggGraderTrackNum, EggProducerSiteId and ParentId are null,
            // while every text column other than Code and Name is an empty string.
            migrationBuilder.InsertData(
                table: "Locations",
                columns: new[] { "Id", "Address", "CanReceiveEggs", "CanStoreFinishedProducts", "CanSupplyProductionComponents", "City", "Code", "CountryId", "CreatedAt", "CreatedByUserId", "EggGraderId", "EggGraderTrackNum", "EggProducerCode", "EggProducerSiteId", "Gln", "IsActive", "IsDeleted", "IsProduction", "IsTransit", "IsVirtual", "Name", "PackingCentreAltCode", "PackingCentreCode", "ParentId", "PostalCode", "TypeId", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("8d0b7c3e-2a4f-4b19-8e6d-5c7a9f1b2e01"), "", false, false, false, "", "PRODUCAO", null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, null, null, "", null, "", true, false, true, false, true, "Produção", "", "", null, "", new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a01"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("8d0b7c3e-2a4f-4b19-8e6d-5c7a9f1b2e02"), "", false, false, false, "", "TRANSITO", null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, null, null, "", null, "", true, false, false, true, true, "Em Trânsito", "", "", null, "", new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a01"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("8d0b7c3e-2a4f-4b19-8e6d-5c7a9f1b2e03"), "", false, false, false, "", "QUEBRAS", null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, null, null, "", null, "", true, false, false, false, true, "Quebras", "", "", null, "", new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a01"), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the rows Up inserted with one DeleteData per primary key. The Company
            // row, matched by Guid.Empty, can go first because none of the rows seeded here refers
            // to it.
            migrationBuilder.DeleteData(
                table: "Company",
                keyColumn: "Id",
                keyValue: Guid.Empty);

            // The mapping rows are removed one by one, in the order Up listed them, each matched
            // on Id alone. The document types and statuses they point at were not inserted by Up,
            // so Down leaves them in place.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000101"));

            // SortOrder 4 row of the first group. It was final and set both MovesStockIn and
            // MovesStockOut, the same as the SortOrder 4 rows of the fourth, sixth, seventh,
            // eighth and ninth groups.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000104"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000105"));

            // The second group's three rows start here. Its SortOrder 4 row set MovesStockIn but
            // not MovesStockOut, as did the SortOrder 4 rows of the fifth, eleventh and twelfth
            // groups.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000201"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000204"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000205"));

            // The third group's four rows follow, through the ...0305 delete. Its SortOrder 1 and
            // 2 rows are the only ones Up inserted with MovesOutgoing set, and its SortOrder 4 row
            // set neither stock flag.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000301"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000302"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000304"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000305"));

            // The fourth group's three rows, with the same flag pattern as the first group: an
            // editable initial row, a final row moving stock both ways and a final row moving
            // none.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000401"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000404"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000405"));

            // The fifth group's three rows. Like the second group, its SortOrder 4 row set only
            // MovesStockIn.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000501"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000504"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000505"));

            // The sixth group's four rows. This is the only group with a SortOrder 3 row, ...0603,
            // which sets MovesStockOut alone and is neither initial nor final, so it needs one
            // delete more than the three-row groups.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000601"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000603"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000604"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000605"));

            // The seventh group's initial row, ...0701, uses a different DocumentStatusId from the
            // one the other eleven groups start with. It has CanBeCanceled false, and it and its
            // SortOrder 2 row already set both stock flags.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000701"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000702"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000704"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000705"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000801"));

            // The eighth group's SortOrder 4 row. It is the only final row Up inserted with
            // CanBeCanceled set, and it also moves stock both ways.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000804"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000805"));

            // The ninth group's three rows, with the same flag pattern as the first and fourth
            // groups.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000901"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000904"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000000905"));

            // The tenth group's four rows. They follow the third group's shape, but with
            // MovesIncoming instead of MovesOutgoing on the SortOrder 1 and 2 rows, and its
            // SortOrder 4 row also moves no stock.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001001"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001002"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001004"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001005"));

            // The eleventh group's three rows. Its SortOrder 4 row set only MovesStockIn.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001101"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001104"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001105"));

            // The twelfth and last group's three rows, with the same pattern as the eleventh.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001201"));

            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001204"));

            // This is the last of the forty mapping deletes. Any mapping row added to Up needs its
            // own DeleteData in this run for Down to remove it.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("2b7e4f60-3c1a-4d8e-9f05-000000001205"));

            // The pallet handling-unit type. None of the rows seeded here refers to it, so where
            // it sits among the deletes has no effect on them.
            migrationBuilder.DeleteData(
                table: "HandlingUnitTypes",
                keyColumn: "Id",
                keyValue: new Guid("6a4c1e8b-2d5f-4e37-8b90-1f3a5c7e9d01"));

            // Only the three location types that no seeded Location points at are removed at this
            // point. The warehouse type ending 1a01 is held back until the end of Down.
            migrationBuilder.DeleteData(
                table: "LocationTypes",
                keyColumn: "Id",
                keyValue: new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a02"));

            migrationBuilder.DeleteData(
                table: "LocationTypes",
                keyColumn: "Id",
                keyValue: new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a03"));

            migrationBuilder.DeleteData(
                table: "LocationTypes",
                keyColumn: "Id",
                keyValue: new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a04"));

            // The three virtual locations are deleted before the warehouse location type that
            // their TypeId names.
            migrationBuilder.DeleteData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("8d0b7c3e-2a4f-4b19-8e6d-5c7a9f1b2e01"));

            migrationBuilder.DeleteData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("8d0b7c3e-2a4f-4b19-8e6d-5c7a9f1b2e02"));

            migrationBuilder.DeleteData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("8d0b7c3e-2a4f-4b19-8e6d-5c7a9f1b2e03"));

            // None of the rows seeded here refers to a lot type, so the four lot types are simply
            // deleted in listing order after the locations.
            migrationBuilder.DeleteData(
                table: "LotTypes",
                keyColumn: "Id",
                keyValue: new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b01"));

            migrationBuilder.DeleteData(
                table: "LotTypes",
                keyColumn: "Id",
                keyValue: new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b02"));

            migrationBuilder.DeleteData(
                table: "LotTypes",
                keyColumn: "Id",
                keyValue: new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b03"));

            migrationBuilder.DeleteData(
                table: "LotTypes",
                keyColumn: "Id",
                keyValue: new Guid("5a2d9e41-7c3b-4f86-b1e0-6d8c2a4f9b04"));

            // The warehouse type is deleted last, after every Locations row whose TypeId names it,
            // so none of the rows seeded here still points at it when it goes.
            migrationBuilder.DeleteData(
                table: "LocationTypes",
                keyColumn: "Id",
                keyValue: new Guid("3c1e2f0a-6b7d-4e55-9a21-0f4d8b6c1a01"));
        }
    }
}
