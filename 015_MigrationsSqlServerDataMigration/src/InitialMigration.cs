#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>
/// The schema the later migrations build on, with the reference rows the code finds by fixed id
/// (document types and statuses, terminal types, the Moba grader type).
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260401000000_InitialMigration")]
public partial class InitialMigration : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "Countries",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Iso2 = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Iso3 = table.Column<string>(type: "nvarchar(max)", nullable: true),
                IsoNum = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Countries", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "DocumentStatuses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DocumentStatuses", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "DocumentTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                AffectsStock = table.Column<bool>(type: "bit", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsAvailableInFixedTerminal = table.Column<bool>(type: "bit", nullable: false),
                IsAvailableInMobileTerminal = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                OperationTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UsesInTransitLocation = table.Column<bool>(type: "bit", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DocumentTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggDefects",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggDefects", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggGraderType",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderType", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggGrades",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGrades", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggProductionSystems",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<int>(type: "int", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggProductionSystems", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggSizes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                MaxWeight = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: true),
                MinWeight = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggSizes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "HandlingUnitTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Quantity = table.Column<double>(type: "float", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_HandlingUnitTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "LocationTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                HasStock = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                IsRoot = table.Column<bool>(type: "bit", nullable: false),
                IsSystem = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ProducesEggs = table.Column<bool>(type: "bit", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_LocationTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "LotTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BestBeforeDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggProducerCodeRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                EggProductionSystemRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LayDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ProductionDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_LotTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "PackagingMaterialTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackagingMaterialTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "ProductionRunStatuses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunStatuses", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "ProductionRunSupplyStatuses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Color = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunSupplyStatuses", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "ProductionStates",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Color = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionStates", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "Series",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(3)", maxLength: 3, nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Series", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "StockTrackingTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_StockTrackingTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "TerminalScreens",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalScreens", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "TerminalTemplates",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalTemplates", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "TerminalTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalTypes", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "TradeLots",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggProducerTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TradeLots", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "UOMCategory",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_UOMCategory", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "Users",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Password = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PinCode = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Username = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Users", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "Vehicles",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Color = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LicensePlate = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                Model = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                ModelYear = table.Column<DateTime>(type: "datetime2", nullable: true),
                NumberOfDoors = table.Column<int>(type: "int", nullable: false),
                NumberOfSeats = table.Column<int>(type: "int", nullable: false),
                RegistrationDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Vehicles", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "VersionInfos",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Applied = table.Column<bool>(type: "bit", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                ReleaseDate = table.Column<DateOnly>(type: "date", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                VersionNumber = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_VersionInfos", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "Addresses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                City = table.Column<string>(type: "nvarchar(max)", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Street = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Street2 = table.Column<string>(type: "nvarchar(max)", nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Addresses", x => x.Id);
                table.ForeignKey(
                    name: "FK_Addresses_Countries_CountryId",
                    column: x => x.CountryId,
                    principalTable: "Countries",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Carriers",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                AddressCountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Address = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Address2 = table.Column<string>(type: "nvarchar(max)", nullable: true),
                CarrierTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                City = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Gln = table.Column<string>(type: "nvarchar(max)", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                VatNumber = table.Column<string>(type: "nvarchar(max)", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Carriers", x => x.Id);
                table.ForeignKey(
                    name: "FK_Carriers_Countries_AddressCountryId",
                    column: x => x.AddressCountryId,
                    principalTable: "Countries",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Carriers_Countries_CountryId",
                    column: x => x.CountryId,
                    principalTable: "Countries",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Company",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Address = table.Column<string>(type: "nvarchar(max)", nullable: false),
                City = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                GS1Prefix = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Gln = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Phone = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                VatNumber = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Company", x => x.Id);
                table.ForeignKey(
                    name: "FK_Company_Countries_CountryId",
                    column: x => x.CountryId,
                    principalTable: "Countries",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Customers",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CAE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Gln = table.Column<string>(type: "nvarchar(max)", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Mobile = table.Column<string>(type: "nvarchar(max)", nullable: true),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                VatNumber = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Customers", x => x.Id);
                table.ForeignKey(
                    name: "FK_Customers_Countries_CountryId",
                    column: x => x.CountryId,
                    principalTable: "Countries",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Suppliers",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Address = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Address2 = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CAE = table.Column<string>(type: "nvarchar(5)", maxLength: 5, nullable: false),
                City = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Code = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Email = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Mobile = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Phone = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                VatNumber = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Suppliers", x => x.Id);
                table.ForeignKey(
                    name: "FK_Suppliers_Countries_CountryId",
                    column: x => x.CountryId,
                    principalTable: "Countries",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "DocumentTypeDocumentStatusMappings",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DocumentStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                AllowEdit = table.Column<bool>(type: "bit", nullable: false),
                CanBeCanceled = table.Column<bool>(type: "bit", nullable: false),
                CanBeSelected = table.Column<bool>(type: "bit", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                IsFinal = table.Column<bool>(type: "bit", nullable: false),
                IsInitial = table.Column<bool>(type: "bit", nullable: false),
                MovesIncoming = table.Column<bool>(type: "bit", nullable: false),
                MovesOutgoing = table.Column<bool>(type: "bit", nullable: false),
                MovesStockIn = table.Column<bool>(type: "bit", nullable: false),
                MovesStockOut = table.Column<bool>(type: "bit", nullable: false),
                SortOrder = table.Column<int>(type: "int", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DocumentTypeDocumentStatusMappings", x => x.Id);
                table.ForeignKey(
                    name: "FK_DocumentTypeDocumentStatusMappings_DocumentStatuses_DocumentStatusId",
                    column: x => x.DocumentStatusId,
                    principalTable: "DocumentStatuses",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentTypeDocumentStatusMappings_DocumentTypes_DocumentTypeId",
                    column: x => x.DocumentTypeId,
                    principalTable: "DocumentTypes",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "PackSpecs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                HandlingUnitTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackSpecs", x => x.Id);
                table.ForeignKey(
                    name: "FK_PackSpecs_HandlingUnitTypes_HandlingUnitTypeId",
                    column: x => x.HandlingUnitTypeId,
                    principalTable: "HandlingUnitTypes",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                LotTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsComponent = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductTypes", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductTypes_LotTypes_LotTypeId",
                    column: x => x.LotTypeId,
                    principalTable: "LotTypes",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "TerminalTemplateScreens",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                TerminalScreenId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                SortOrder = table.Column<int>(type: "int", nullable: false),
                TerminalTemplateId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalTemplateScreens", x => x.Id);
                table.ForeignKey(
                    name: "FK_TerminalTemplateScreens_TerminalScreens_TerminalScreenId",
                    column: x => x.TerminalScreenId,
                    principalTable: "TerminalScreens",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_TerminalTemplateScreens_TerminalTemplates_TerminalTemplateId",
                    column: x => x.TerminalTemplateId,
                    principalTable: "TerminalTemplates",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "UOM",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BaseUomId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CategoryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Abbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Factor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                IsReferenceUnit = table.Column<bool>(type: "bit", nullable: false),
                IsSystemBaseUnit = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UomType = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_UOM", x => x.Id);
                table.ForeignKey(
                    name: "FK_UOM_UOMCategory_CategoryId",
                    column: x => x.CategoryId,
                    principalTable: "UOMCategory",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_UOM_UOM_BaseUomId",
                    column: x => x.BaseUomId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Employees",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                JobTitle = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                WorkEmail = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Employees", x => x.Id);
                table.ForeignKey(
                    name: "FK_Employees_Users_UserId",
                    column: x => x.UserId,
                    principalTable: "Users",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.SetNull);
            });

        migrationBuilder.CreateTable(
            name: "CustomerAddresses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Address = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Address2 = table.Column<string>(type: "nvarchar(max)", nullable: false),
                City = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CustomerAddressTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Gln = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_CustomerAddresses", x => x.Id);
                table.ForeignKey(
                    name: "FK_CustomerAddresses_Countries_CountryId",
                    column: x => x.CountryId,
                    principalTable: "Countries",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_CustomerAddresses_Customers_CustomerId",
                    column: x => x.CustomerId,
                    principalTable: "Customers",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "HandlingUnits",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                HandlingUnitTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Counter = table.Column<int>(type: "int", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                HandlingUnitIdentifier = table.Column<string>(type: "nvarchar(450)", nullable: false),
                HandlingUnitIdentifierScheme = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LocationCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                SeriesCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_HandlingUnits", x => x.Id);
                table.ForeignKey(
                    name: "FK_HandlingUnits_HandlingUnitTypes_HandlingUnitTypeId",
                    column: x => x.HandlingUnitTypeId,
                    principalTable: "HandlingUnitTypes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_HandlingUnits_PackSpecs_PackSpecId",
                    column: x => x.PackSpecId,
                    principalTable: "PackSpecs",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_HandlingUnits_Series_SeriesId",
                    column: x => x.SeriesId,
                    principalTable: "Series",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "PackSpecLevels",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LevelNumber = table.Column<int>(type: "int", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackSpecLevels", x => x.Id);
                table.ForeignKey(
                    name: "FK_PackSpecLevels_PackSpecs_PackSpecId",
                    column: x => x.PackSpecId,
                    principalTable: "PackSpecs",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "PackSpecOperationTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                OperationTypeCode = table.Column<int>(type: "int", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackSpecOperationTypes", x => x.Id);
                table.ForeignKey(
                    name: "FK_PackSpecOperationTypes_PackSpecs_PackSpecId",
                    column: x => x.PackSpecId,
                    principalTable: "PackSpecs",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "SupplierProductTypes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SupplierProductTypes", x => x.Id);
                table.ForeignKey(
                    name: "FK_SupplierProductTypes_ProductTypes_ProductTypeId",
                    column: x => x.ProductTypeId,
                    principalTable: "ProductTypes",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_SupplierProductTypes_Suppliers_SupplierId",
                    column: x => x.SupplierId,
                    principalTable: "Suppliers",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Products",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DefaultPurchaseUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DefaultSalesUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggDefectId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggGradeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggSizeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OperationalUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PackagingMaterialTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                StockTrackingTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                AltReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Barcode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                BestBeforeDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CanBePurchased = table.Column<bool>(type: "bit", nullable: false, defaultValue: true),
                CanBeSold = table.Column<bool>(type: "bit", nullable: false, defaultValue: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggProducerCodeRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                EggProductionSystemRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ExpirationDays = table.Column<int>(type: "int", nullable: false),
                GTIN = table.Column<string>(type: "nvarchar(48)", maxLength: 48, nullable: false),
                HasQualityControl = table.Column<bool>(type: "bit", nullable: false),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LayDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Name = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                ProductionDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Reference = table.Column<string>(type: "nvarchar(32)", maxLength: 32, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Products", x => x.Id);
                table.ForeignKey(
                    name: "FK_Products_EggDefects_EggDefectId",
                    column: x => x.EggDefectId,
                    principalTable: "EggDefects",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_EggGrades_EggGradeId",
                    column: x => x.EggGradeId,
                    principalTable: "EggGrades",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_EggProductionSystems_EggProductionSystemId",
                    column: x => x.EggProductionSystemId,
                    principalTable: "EggProductionSystems",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_EggSizes_EggSizeId",
                    column: x => x.EggSizeId,
                    principalTable: "EggSizes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_PackagingMaterialTypes_PackagingMaterialTypeId",
                    column: x => x.PackagingMaterialTypeId,
                    principalTable: "PackagingMaterialTypes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_ProductTypes_ProductTypeId",
                    column: x => x.ProductTypeId,
                    principalTable: "ProductTypes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_StockTrackingTypes_StockTrackingTypeId",
                    column: x => x.StockTrackingTypeId,
                    principalTable: "StockTrackingTypes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_UOM_DefaultPurchaseUOMId",
                    column: x => x.DefaultPurchaseUOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_UOM_DefaultSalesUOMId",
                    column: x => x.DefaultSalesUOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_UOM_OperationalUOMId",
                    column: x => x.OperationalUOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Products_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "Drivers",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EmployeeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                VehicleId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Code = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Drivers", x => x.Id);
                table.ForeignKey(
                    name: "FK_Drivers_Employees_EmployeeId",
                    column: x => x.EmployeeId,
                    principalTable: "Employees",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Drivers_Vehicles_VehicleId",
                    column: x => x.VehicleId,
                    principalTable: "Vehicles",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "BOMs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BaseQuantity = table.Column<int>(type: "int", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                FreshEggQuantity = table.Column<int>(type: "int", nullable: false),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_BOMs", x => x.Id);
                table.ForeignKey(
                    name: "FK_BOMs_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "HandlingUnitProducts",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                HandlingUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BaseQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UOMFactor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_HandlingUnitProducts", x => x.Id);
                table.ForeignKey(
                    name: "FK_HandlingUnitProducts_HandlingUnits_HandlingUnitId",
                    column: x => x.HandlingUnitId,
                    principalTable: "HandlingUnits",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_HandlingUnitProducts_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_HandlingUnitProducts_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "PackSpecMaterials",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                product_id = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                separator_product_id = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                separator_uom_id = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                uom_id = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                pack_spec_level_id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                material_type = table.Column<string>(type: "nvarchar(max)", nullable: false, defaultValue: "Product"),
                quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                quantity_per_layer = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                separator_quantity_per_layer = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackSpecMaterials", x => x.Id);
                table.ForeignKey(
                    name: "FK_PackSpecMaterials_PackSpecLevels_pack_spec_level_id",
                    column: x => x.pack_spec_level_id,
                    principalTable: "PackSpecLevels",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackSpecMaterials_Products_product_id",
                    column: x => x.product_id,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackSpecMaterials_Products_separator_product_id",
                    column: x => x.separator_product_id,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackSpecMaterials_UOM_separator_uom_id",
                    column: x => x.separator_uom_id,
                    principalTable: "UOM",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackSpecMaterials_UOM_uom_id",
                    column: x => x.uom_id,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "PackSpecProducts",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                QuantityUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                TotalQuantityUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                TotalQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackSpecProducts", x => x.Id);
                table.ForeignKey(
                    name: "FK_PackSpecProducts_PackSpecs_PackSpecId",
                    column: x => x.PackSpecId,
                    principalTable: "PackSpecs",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackSpecProducts_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackSpecProducts_UOM_QuantityUOMId",
                    column: x => x.QuantityUOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackSpecProducts_UOM_TotalQuantityUOMId",
                    column: x => x.TotalQuantityUOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductEggSizeMappings",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggSizeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductEggSizeMappings", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductEggSizeMappings_EggSizes_EggSizeId",
                    column: x => x.EggSizeId,
                    principalTable: "EggSizes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductEggSizeMappings_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductHandlingUnitTypeMapping",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                HandlingUnitTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductHandlingUnitTypeMapping", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductHandlingUnitTypeMapping_HandlingUnitTypes_HandlingUnitTypeId",
                    column: x => x.HandlingUnitTypeId,
                    principalTable: "HandlingUnitTypes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductHandlingUnitTypeMapping_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductHandlingUnitTypeMapping_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductPackagings",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                AltReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                GTIN = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ProductPackagingTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductPackagings", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductPackagings_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductPackagings_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductSuppliers",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                GTIN = table.Column<string>(type: "nvarchar(450)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                SupplierReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductSuppliers", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductSuppliers_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductSuppliers_Suppliers_SupplierId",
                    column: x => x.SupplierId,
                    principalTable: "Suppliers",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "ProductUoms",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                AutoPack = table.Column<bool>(type: "bit", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                ToBaseFactor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UseInCollection = table.Column<bool>(type: "bit", nullable: false),
                UseInPurchase = table.Column<bool>(type: "bit", nullable: false),
                UseInSales = table.Column<bool>(type: "bit", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductUoms", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductUoms_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductUoms_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "BOMLines",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                BOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LineNumber = table.Column<int>(type: "int", nullable: false),
                ProductQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_BOMLines", x => x.Id);
                table.ForeignKey(
                    name: "FK_BOMLines_BOMs_BOMId",
                    column: x => x.BOMId,
                    principalTable: "BOMs",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_BOMLines_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_BOMLines_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductPackagingLines",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LineNumber = table.Column<int>(type: "int", nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductPackagingLines", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductPackagingLines_ProductPackagings_ProductPackagingId",
                    column: x => x.ProductPackagingId,
                    principalTable: "ProductPackagings",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductPackagingLines_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductPackagingLines_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "DocumentLineAllocations",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DestinationHandlingUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DocumentLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggSizeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                LotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OriginHandlingUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OutputLotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UOMAbbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UOMName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UOMToMainDenominator = table.Column<long>(type: "bigint", nullable: false),
                UOMToMainNumerator = table.Column<long>(type: "bigint", nullable: false),
                UnitsPerPackage = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DocumentLineAllocations", x => x.Id);
                table.ForeignKey(
                    name: "FK_DocumentLineAllocations_EggSizes_EggSizeId",
                    column: x => x.EggSizeId,
                    principalTable: "EggSizes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLineAllocations_HandlingUnits_DestinationHandlingUnitId",
                    column: x => x.DestinationHandlingUnitId,
                    principalTable: "HandlingUnits",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLineAllocations_HandlingUnits_OriginHandlingUnitId",
                    column: x => x.OriginHandlingUnitId,
                    principalTable: "HandlingUnits",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLineAllocations_ProductPackagings_ProductPackagingId",
                    column: x => x.ProductPackagingId,
                    principalTable: "ProductPackagings",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLineAllocations_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLineAllocations_UOM_MainUOMId",
                    column: x => x.MainUOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLineAllocations_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "DocumentLines",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OriginDocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OriginDocumentLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DocumentLineType = table.Column<string>(type: "nvarchar(max)", nullable: false),
                GTIN = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LineNumber = table.Column<int>(type: "int", nullable: false),
                MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                OrderedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                OriginDocumentLineNumber = table.Column<int>(type: "int", nullable: false),
                ProductReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UOMAbbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UOMName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UOMToMainDenominator = table.Column<long>(type: "bigint", nullable: false),
                UOMToMainNumerator = table.Column<long>(type: "bigint", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DocumentLines", x => x.Id);
                table.ForeignKey(
                    name: "FK_DocumentLines_BOMs_BOMId",
                    column: x => x.BOMId,
                    principalTable: "BOMs",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLines_DocumentLines_OriginDocumentLineId",
                    column: x => x.OriginDocumentLineId,
                    principalTable: "DocumentLines",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLines_ProductPackagings_ProductPackagingId",
                    column: x => x.ProductPackagingId,
                    principalTable: "ProductPackagings",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLines_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLines_UOM_MainUOMId",
                    column: x => x.MainUOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentLines_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "DocumentProductionBatches",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DocumentProductionBatches", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "Documents",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CarrierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DeliveryCustomerAddressId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DriverId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductionLotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                RelatedDocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                VehicleId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Barcode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CarrierGln = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CarrierName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByEmployeeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedByEmployeeName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CustomerDocumentReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CustomerName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                DestinationLocationAddress = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DestinationLocationCity = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DestinationLocationCountryName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DestinationLocationName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DestinationLocationPostalCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DispatchDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                DocumentTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DocumentTypeDescription = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DriverName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                EstimatedArrivalDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LayDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                LicensePlate = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Number = table.Column<int>(type: "int", nullable: false),
                OriginLocationAddress = table.Column<string>(type: "nvarchar(max)", nullable: false),
                OriginLocationCity = table.Column<string>(type: "nvarchar(max)", nullable: false),
                OriginLocationCountryName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                OriginLocationName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                OriginLocationPostalCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PlannedProductionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                PromisedDeliveryDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                QuantityPlanned = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                QuantityProduced = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                SeriesCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ShipmentDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                SupplierDocumentReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                SupplierName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                TotalQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByEmployeeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UpdatedByEmployeeName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                VehicleLicensePlate = table.Column<string>(type: "nvarchar(max)", nullable: false),
                VehicleModel = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Documents", x => x.Id);
                table.ForeignKey(
                    name: "FK_Documents_BOMs_BOMId",
                    column: x => x.BOMId,
                    principalTable: "BOMs",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_Carriers_CarrierId",
                    column: x => x.CarrierId,
                    principalTable: "Carriers",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_CustomerAddresses_DeliveryCustomerAddressId",
                    column: x => x.DeliveryCustomerAddressId,
                    principalTable: "CustomerAddresses",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_Customers_CustomerId",
                    column: x => x.CustomerId,
                    principalTable: "Customers",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_DocumentStatuses_DocumentStatusId",
                    column: x => x.DocumentStatusId,
                    principalTable: "DocumentStatuses",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_DocumentTypes_DocumentTypeId",
                    column: x => x.DocumentTypeId,
                    principalTable: "DocumentTypes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_Documents_RelatedDocumentId",
                    column: x => x.RelatedDocumentId,
                    principalTable: "Documents",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_Drivers_DriverId",
                    column: x => x.DriverId,
                    principalTable: "Drivers",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_ProductPackagings_ProductPackagingId",
                    column: x => x.ProductPackagingId,
                    principalTable: "ProductPackagings",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_Series_SeriesId",
                    column: x => x.SeriesId,
                    principalTable: "Series",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_Suppliers_SupplierId",
                    column: x => x.SupplierId,
                    principalTable: "Suppliers",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Documents_Vehicles_VehicleId",
                    column: x => x.VehicleId,
                    principalTable: "Vehicles",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "DocumentStatusChanges",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                NewDocumentStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                OldDocumentStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ChangedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                ChangedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DocumentStatusChanges", x => x.Id);
                table.ForeignKey(
                    name: "FK_DocumentStatusChanges_DocumentStatuses_NewDocumentStatusId",
                    column: x => x.NewDocumentStatusId,
                    principalTable: "DocumentStatuses",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentStatusChanges_DocumentStatuses_OldDocumentStatusId",
                    column: x => x.OldDocumentStatusId,
                    principalTable: "DocumentStatuses",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_DocumentStatusChanges_Documents_DocumentId",
                    column: x => x.DocumentId,
                    principalTable: "Documents",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductionRunProductionOrders",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductionOrderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                ProductionRunId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunProductionOrders", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductionRunProductionOrders_Documents_ProductionOrderId",
                    column: x => x.ProductionOrderId,
                    principalTable: "Documents",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "EggGraderEquipmentConsumables",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggGraderEquipmentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                RatePerThousandEggs = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderEquipmentConsumables", x => x.Id);
                table.ForeignKey(
                    name: "FK_EggGraderEquipmentConsumables_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_EggGraderEquipmentConsumables_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "EggGraderEquipments",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggGraderTrack = table.Column<int>(type: "int", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderEquipments", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggGraderLayingHouses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                LocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderLayingHouses", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggGraderProductionSystemMappings",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggGraderStringId = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderProductionSystemMappings", x => x.Id);
                table.ForeignKey(
                    name: "FK_EggGraderProductionSystemMappings_EggProductionSystems_EggProductionSystemId",
                    column: x => x.EggProductionSystemId,
                    principalTable: "EggProductionSystems",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "EggGraderProductMappings",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggGraderProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderProductMappings", x => x.Id);
                table.ForeignKey(
                    name: "FK_EggGraderProductMappings_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "EggGraderProducts",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderProducts", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggGraders",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggGraderTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ExportPath = table.Column<string>(type: "nvarchar(max)", nullable: false),
                HasAccumulator = table.Column<bool>(type: "bit", nullable: false),
                ImportPath = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                MachineNumber = table.Column<decimal>(type: "decimal(20,0)", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                NumLanes = table.Column<int>(type: "int", nullable: false),
                NumTracks = table.Column<int>(type: "int", nullable: false),
                TrackGroupLaneMappingStr = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraders", x => x.Id);
                table.ForeignKey(
                    name: "FK_EggGraders_EggGraderType_EggGraderTypeId",
                    column: x => x.EggGraderTypeId,
                    principalTable: "EggGraderType",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Locations",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ParentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                TypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Address = table.Column<string>(type: "nvarchar(max)", nullable: false),
                CanReceiveEggs = table.Column<bool>(type: "bit", nullable: false),
                CanStoreFinishedProducts = table.Column<bool>(type: "bit", nullable: false),
                CanSupplyProductionComponents = table.Column<bool>(type: "bit", nullable: false),
                City = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Code = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggGraderTrackNum = table.Column<int>(type: "int", nullable: true),
                EggProducerCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Gln = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                IsProduction = table.Column<bool>(type: "bit", nullable: false),
                IsTransit = table.Column<bool>(type: "bit", nullable: false),
                IsVirtual = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PackingCentreCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Locations", x => x.Id);
                table.ForeignKey(
                    name: "FK_Locations_Countries_CountryId",
                    column: x => x.CountryId,
                    principalTable: "Countries",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Locations_EggGraders_EggGraderId",
                    column: x => x.EggGraderId,
                    principalTable: "EggGraders",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Locations_LocationTypes_TypeId",
                    column: x => x.TypeId,
                    principalTable: "LocationTypes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Locations_Locations_ParentId",
                    column: x => x.ParentId,
                    principalTable: "Locations",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "PackSpecWarehouses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                LocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackSpecWarehouses", x => x.Id);
                table.ForeignKey(
                    name: "FK_PackSpecWarehouses_Locations_LocationId",
                    column: x => x.LocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackSpecWarehouses_PackSpecs_PackSpecId",
                    column: x => x.PackSpecId,
                    principalTable: "PackSpecs",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductionRuns",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductionRunStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                EndDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                StartDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRuns", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductionRuns_EggGraders_EggGraderId",
                    column: x => x.EggGraderId,
                    principalTable: "EggGraders",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRuns_Locations_DestinationLocationId",
                    column: x => x.DestinationLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRuns_Locations_OriginLocationId",
                    column: x => x.OriginLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRuns_Locations_PackingCenterLocationId",
                    column: x => x.PackingCenterLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRuns_ProductionRunStatuses_ProductionRunStatusId",
                    column: x => x.ProductionRunStatusId,
                    principalTable: "ProductionRunStatuses",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "SequenceCounters",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ConcurrencyVersion = table.Column<int>(type: "int", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Date = table.Column<DateTime>(type: "datetime2", nullable: true),
                ExtensionDigit = table.Column<int>(type: "int", nullable: true),
                Gs1CompanyPrefix = table.Column<string>(type: "nvarchar(max)", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                NextNumber = table.Column<long>(type: "bigint", nullable: false),
                ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                ScopeKey = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ScopeKeyHash = table.Column<byte[]>(type: "varbinary(900)", nullable: false),
                SequenceScopeTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SequenceCounters", x => x.Id);
                table.ForeignKey(
                    name: "FK_SequenceCounters_Locations_DestinationLocationId",
                    column: x => x.DestinationLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_SequenceCounters_Locations_PackingCenterLocationId",
                    column: x => x.PackingCenterLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_SequenceCounters_Series_SeriesId",
                    column: x => x.SeriesId,
                    principalTable: "Series",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Terminals",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ComponentLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentPrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ExpPalletLabelPrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                FinishedProductLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                LocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PackagingLabelPrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PalletLabelPrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                TerminalTemplateId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                TerminalTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Code = table.Column<string>(type: "nvarchar(4)", maxLength: 4, nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentNumCopies = table.Column<int>(type: "int", nullable: false),
                DocumentPrinter = table.Column<string>(type: "nvarchar(max)", nullable: false),
                DocumentReport = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ExpPalletLabelNumCopies = table.Column<int>(type: "int", nullable: false),
                ExpPalletLabelPrinter = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ExpPalletLabelReport = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsActive = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PackagingLabelNumCopies = table.Column<int>(type: "int", nullable: false),
                PackagingLabelPrinter = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PackagingLabelReport = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PalletLabelNumCopies = table.Column<int>(type: "int", nullable: false),
                PalletLabelPrinter = table.Column<string>(type: "nvarchar(max)", nullable: false),
                PalletLabelReport = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Terminals", x => x.Id);
                table.ForeignKey(
                    name: "FK_Terminals_EggGraders_EggGraderId",
                    column: x => x.EggGraderId,
                    principalTable: "EggGraders",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_Locations_ComponentLocationId",
                    column: x => x.ComponentLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_Locations_FinishedProductLocationId",
                    column: x => x.FinishedProductLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_Locations_LocationId",
                    column: x => x.LocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_Series_SeriesId",
                    column: x => x.SeriesId,
                    principalTable: "Series",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_TerminalTemplates_TerminalTemplateId",
                    column: x => x.TerminalTemplateId,
                    principalTable: "TerminalTemplates",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_TerminalTypes_TerminalTypeId",
                    column: x => x.TerminalTypeId,
                    principalTable: "TerminalTypes",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_Terminals_Terminals_DocumentPrinterTerminalId",
                    column: x => x.DocumentPrinterTerminalId,
                    principalTable: "Terminals",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_Terminals_ExpPalletLabelPrinterTerminalId",
                    column: x => x.ExpPalletLabelPrinterTerminalId,
                    principalTable: "Terminals",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_Terminals_PackagingLabelPrinterTerminalId",
                    column: x => x.PackagingLabelPrinterTerminalId,
                    principalTable: "Terminals",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Terminals_Terminals_PalletLabelPrinterTerminalId",
                    column: x => x.PalletLabelPrinterTerminalId,
                    principalTable: "Terminals",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductionBatches",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductionRunId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                BatchCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                BestBeforeDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                ByproductsConfirmed = table.Column<bool>(type: "bit", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggProducerCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                EndDateTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                FinishedGoodsConfirmed = table.Column<bool>(type: "bit", nullable: false),
                IsAwaitingConfirmation = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LayDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                LotSequenceNumber = table.Column<long>(type: "bigint", nullable: false),
                ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                StartDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                TradeLotCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                WasteConfirmed = table.Column<bool>(type: "bit", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionBatches", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductionBatches_EggProductionSystems_EggProductionSystemId",
                    column: x => x.EggProductionSystemId,
                    principalTable: "EggProductionSystems",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionBatches_Locations_PackingCenterLocationId",
                    column: x => x.PackingCenterLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionBatches_ProductionRuns_ProductionRunId",
                    column: x => x.ProductionRunId,
                    principalTable: "ProductionRuns",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_ProductionBatches_Series_SeriesId",
                    column: x => x.SeriesId,
                    principalTable: "Series",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductionRunProducts",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                NextProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductionOrderDocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductionRunId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductionStateId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                BestBeforeDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LanesStr = table.Column<string>(type: "nvarchar(max)", nullable: false),
                MobaId = table.Column<int>(type: "int", nullable: false),
                PlannedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                ReportedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                StartDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ZonesStr = table.Column<string>(type: "nvarchar(max)", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunProducts", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductionRunProducts_BOMs_BOMId",
                    column: x => x.BOMId,
                    principalTable: "BOMs",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRunProducts_Documents_ProductionOrderDocumentId",
                    column: x => x.ProductionOrderDocumentId,
                    principalTable: "Documents",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRunProducts_ProductPackagings_NextProductPackagingId",
                    column: x => x.NextProductPackagingId,
                    principalTable: "ProductPackagings",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRunProducts_ProductPackagings_ProductPackagingId",
                    column: x => x.ProductPackagingId,
                    principalTable: "ProductPackagings",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRunProducts_ProductionRuns_ProductionRunId",
                    column: x => x.ProductionRunId,
                    principalTable: "ProductionRuns",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_ProductionRunProducts_ProductionStates_ProductionStateId",
                    column: x => x.ProductionStateId,
                    principalTable: "ProductionStates",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRunProducts_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "TerminalDocumentTemplateRules",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DocumentTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                PrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                NumCopies = table.Column<int>(type: "int", nullable: false),
                Printer = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Report = table.Column<string>(type: "nvarchar(max)", nullable: false),
                TerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalDocumentTemplateRules", x => x.Id);
                table.ForeignKey(
                    name: "FK_TerminalDocumentTemplateRules_DocumentTypes_DocumentTypeId",
                    column: x => x.DocumentTypeId,
                    principalTable: "DocumentTypes",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_TerminalDocumentTemplateRules_Terminals_PrinterTerminalId",
                    column: x => x.PrinterTerminalId,
                    principalTable: "Terminals",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_TerminalDocumentTemplateRules_Terminals_TerminalId",
                    column: x => x.TerminalId,
                    principalTable: "Terminals",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "TerminalPrinters",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                TerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalPrinters", x => x.Id);
                table.ForeignKey(
                    name: "FK_TerminalPrinters_Terminals_TerminalId",
                    column: x => x.TerminalId,
                    principalTable: "Terminals",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "TerminalStates",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                TerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                TerminalScreenId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                State = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalStates", x => x.Id);
                table.ForeignKey(
                    name: "FK_TerminalStates_TerminalScreens_TerminalScreenId",
                    column: x => x.TerminalScreenId,
                    principalTable: "TerminalScreens",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_TerminalStates_Terminals_TerminalId",
                    column: x => x.TerminalId,
                    principalTable: "Terminals",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "Lots",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                LotTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                TradeLotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                BestBeforeDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                BestBeforeDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggProducerCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                EggProducerCodeRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                EggProductionSystemRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LayDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                LayDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ParentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                ProductionDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                SequenceNumber = table.Column<long>(type: "bigint", nullable: true),
                SupplierLotCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Lots", x => x.Id);
                table.ForeignKey(
                    name: "FK_Lots_EggProductionSystems_EggProductionSystemId",
                    column: x => x.EggProductionSystemId,
                    principalTable: "EggProductionSystems",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Lots_Locations_PackingCenterLocationId",
                    column: x => x.PackingCenterLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Lots_LotTypes_LotTypeId",
                    column: x => x.LotTypeId,
                    principalTable: "LotTypes",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Lots_ProductionBatches_ProductionBatchId",
                    column: x => x.ProductionBatchId,
                    principalTable: "ProductionBatches",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Lots_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Lots_Series_SeriesId",
                    column: x => x.SeriesId,
                    principalTable: "Series",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Lots_Suppliers_SupplierId",
                    column: x => x.SupplierId,
                    principalTable: "Suppliers",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_Lots_TradeLots_TradeLotId",
                    column: x => x.TradeLotId,
                    principalTable: "TradeLots",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductionRunProductBatches",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductionRunProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                ReportedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunProductBatches", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductionRunProductBatches_ProductionRunProducts_ProductionRunProductId",
                    column: x => x.ProductionRunProductId,
                    principalTable: "ProductionRunProducts",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "PackagingMaterialAllocations",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                DestinationHandlingUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentId1 = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                LotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OriginHandlingUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                OutputLotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PackSpecMaterialId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BaseQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                LevelNumber = table.Column<int>(type: "int", nullable: true),
                MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                StockMovementType = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UOMAbbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UOMFactor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UOMName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UOMToMainFactor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UnitsPerPackage = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackagingMaterialAllocations", x => x.Id);
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_Documents_DocumentId",
                    column: x => x.DocumentId,
                    principalTable: "Documents",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_Documents_DocumentId1",
                    column: x => x.DocumentId1,
                    principalTable: "Documents",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_HandlingUnits_DestinationHandlingUnitId",
                    column: x => x.DestinationHandlingUnitId,
                    principalTable: "HandlingUnits",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_HandlingUnits_OriginHandlingUnitId",
                    column: x => x.OriginHandlingUnitId,
                    principalTable: "HandlingUnits",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_Locations_DestinationLocationId",
                    column: x => x.DestinationLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_Locations_OriginLocationId",
                    column: x => x.OriginLocationId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_Lots_LotId",
                    column: x => x.LotId,
                    principalTable: "Lots",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_Lots_OutputLotId",
                    column: x => x.OutputLotId,
                    principalTable: "Lots",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_PackSpecMaterials_PackSpecMaterialId",
                    column: x => x.PackSpecMaterialId,
                    principalTable: "PackSpecMaterials",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_PackSpecs_PackSpecId",
                    column: x => x.PackSpecId,
                    principalTable: "PackSpecs",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_ProductPackagings_ProductPackagingId",
                    column: x => x.ProductPackagingId,
                    principalTable: "ProductPackagings",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_UOM_MainUOMId",
                    column: x => x.MainUOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_PackagingMaterialAllocations_UOM_UOMId",
                    column: x => x.UOMId,
                    principalTable: "UOM",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductionRunSupplies",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                LotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                PavillionId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                ProductionRunSupplyStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                EggProducerCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                EggProducerTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                InfeedTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                IsNext = table.Column<bool>(type: "bit", nullable: false),
                LayDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                MobaId = table.Column<int>(type: "int", nullable: false),
                ProductionRunId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                SortOrder = table.Column<int>(type: "int", nullable: false),
                TracksStr = table.Column<string>(type: "nvarchar(max)", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunSupplies", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductionRunSupplies_EggProductionSystems_EggProductionSystemId",
                    column: x => x.EggProductionSystemId,
                    principalTable: "EggProductionSystems",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRunSupplies_Locations_PavillionId",
                    column: x => x.PavillionId,
                    principalTable: "Locations",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRunSupplies_Lots_LotId",
                    column: x => x.LotId,
                    principalTable: "Lots",
                    principalColumn: "Id");
                table.ForeignKey(
                    name: "FK_ProductionRunSupplies_ProductionRunSupplyStatuses_ProductionRunSupplyStatusId",
                    column: x => x.ProductionRunSupplyStatusId,
                    principalTable: "ProductionRunSupplyStatuses",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_ProductionRunSupplies_ProductionRuns_ProductionRunId",
                    column: x => x.ProductionRunId,
                    principalTable: "ProductionRuns",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_ProductionRunSupplies_Suppliers_SupplierId",
                    column: x => x.SupplierId,
                    principalTable: "Suppliers",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "ProductionRunBoxes",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                BoxCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                ConfirmedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                Gtin = table.Column<string>(type: "nvarchar(max)", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                IsManual = table.Column<bool>(type: "bit", nullable: false),
                IsSimulated = table.Column<bool>(type: "bit", nullable: false),
                LabeledAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                ProductionRunProductBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunBoxes", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductionRunBoxes_ProductionRunProductBatches_ProductionRunProductBatchId",
                    column: x => x.ProductionRunProductBatchId,
                    principalTable: "ProductionRunProductBatches",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateTable(
            name: "ProductionRunSupplyBatches",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                CrackedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                DirtyQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                IsConfirmed = table.Column<bool>(type: "bit", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                ProductionRunSupplyId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunSupplyBatches", x => x.Id);
                table.ForeignKey(
                    name: "FK_ProductionRunSupplyBatches_ProductionRunSupplies_ProductionRunSupplyId",
                    column: x => x.ProductionRunSupplyId,
                    principalTable: "ProductionRunSupplies",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.InsertData(
            table: "DocumentStatuses",
            columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "Description", "IsDeleted", "UpdatedAt", "UpdatedByUserId" },
            values: new object[,]
            {
                { new Guid("00e19279-ed4f-48aa-a1fb-0788f65a3ead"), "quality_control", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Controlo de Qualidade", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("05d014b8-ca90-4b98-8a24-eb972eef0bbc"), "finished", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Terminado", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("178a7bde-1ff8-40ca-aa2e-685412159003"), "in_transit", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Em Trânsito", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), "in_progress", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Em Curso", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("4ca1e301-da50-44d9-b332-ccb8cd654e92"), "closed", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Fechado", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("4fb6c1f9-9181-40e3-a64d-de9dc30dfda2"), "ready", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Pronto", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("5d435218-b277-40f2-9d4d-97fe58008188"), "canceled", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Cancelado", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("88024af3-02ef-4fed-a2bb-aced6d21d6a6"), "open", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Aberto", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("8c23579a-fb30-40e4-96c7-151e05cb22a6"), "draft", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Rascunho", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), "confirmed", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Confirmado", false, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
            });

        migrationBuilder.InsertData(
            table: "DocumentTypes",
            columns: new[] { "Id", "AffectsStock", "Code", "CreatedAt", "CreatedByUserId", "Description", "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal", "IsDeleted", "OperationTypeCode", "UpdatedAt", "UpdatedByUserId", "UsesInTransitLocation" },
            values: new object[,]
            {
                { new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), true, "MS", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Movimento Interno", true, true, true, false, "Internal", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, "RF", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Receção de Fornecedor", true, false, true, false, "Incoming", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), true, "AS", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Acerto de Stock", true, false, false, false, "Adjustment", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), true, "EX", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Expedição", true, true, true, false, "Outgoing", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), true, "RM", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Receção de Mercadoria", true, true, true, false, "Incoming", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), true, "GR", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Guia de Recolha", true, true, false, false, "Hatchery", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), true, "GT", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Guia de Transporte", true, true, true, false, "External", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true },
                { new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, "EC", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Encomenda de Cliente", true, false, false, false, "Outgoing", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), true, "LP", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Lote de Produção", true, true, false, false, "Production", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c"), true, "DF", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Recolha DF", true, true, false, false, "Hatchery", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, "OP", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Ordem de Produção", true, true, false, false, "Production", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false },
                { new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), true, "SI", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "Stock Inicial", true, false, false, false, "Adjustment", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false }
            });

        migrationBuilder.InsertData(
            table: "EggGraderType",
            columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "Description", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
            values: new object[] { new Guid("fea8f5cc-c27b-4ea9-8a86-68d7ed0812e9"), "moba", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, "", false, "Moba", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null });

        migrationBuilder.InsertData(
            table: "TerminalTypes",
            columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
            values: new object[,]
            {
                { new Guid("310d05b5-0217-45f5-be41-1ad235537ea1"), "fixed", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Fixed", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("56bad1cd-1b3e-4741-9600-1c18ca391656"), "eggHouse", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "EggHouse", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("8156f882-e953-43e5-9f34-0f960b3f32c8"), "handheld", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Handheld", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                { new Guid("9aa0f7be-b667-4340-a392-d1ca54c9a2f7"), "printServer", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "PrintServer", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
            });

        migrationBuilder.CreateIndex(
            name: "IX_Addresses_CountryId",
            table: "Addresses",
            column: "CountryId");

        migrationBuilder.CreateIndex(
            name: "IX_Addresses_IsDeleted",
            table: "Addresses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Addresses_UpdatedAt",
            table: "Addresses",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_BOMLines_BOMId",
            table: "BOMLines",
            column: "BOMId");

        migrationBuilder.CreateIndex(
            name: "IX_BOMLines_IsDeleted",
            table: "BOMLines",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_BOMLines_ProductId",
            table: "BOMLines",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_BOMLines_UOMId",
            table: "BOMLines",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_BOMLines_UpdatedAt",
            table: "BOMLines",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_BOMs_IsDeleted",
            table: "BOMs",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_BOMs_ProductId",
            table: "BOMs",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_BOMs_UpdatedAt",
            table: "BOMs",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Carriers_AddressCountryId",
            table: "Carriers",
            column: "AddressCountryId");

        migrationBuilder.CreateIndex(
            name: "IX_Carriers_CountryId",
            table: "Carriers",
            column: "CountryId");

        migrationBuilder.CreateIndex(
            name: "IX_Carriers_IsDeleted",
            table: "Carriers",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Carriers_UpdatedAt",
            table: "Carriers",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Company_CountryId",
            table: "Company",
            column: "CountryId");

        migrationBuilder.CreateIndex(
            name: "IX_Company_IsDeleted",
            table: "Company",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Company_UpdatedAt",
            table: "Company",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Countries_IsDeleted",
            table: "Countries",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Countries_UpdatedAt",
            table: "Countries",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_CustomerAddresses_CountryId",
            table: "CustomerAddresses",
            column: "CountryId");

        migrationBuilder.CreateIndex(
            name: "IX_CustomerAddresses_CustomerId",
            table: "CustomerAddresses",
            column: "CustomerId");

        migrationBuilder.CreateIndex(
            name: "IX_CustomerAddresses_IsDeleted",
            table: "CustomerAddresses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_CustomerAddresses_UpdatedAt",
            table: "CustomerAddresses",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Customers_CountryId",
            table: "Customers",
            column: "CountryId");

        migrationBuilder.CreateIndex(
            name: "IX_Customers_IsDeleted",
            table: "Customers",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Customers_UpdatedAt",
            table: "Customers",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
            table: "DocumentLineAllocations",
            column: "DestinationHandlingUnitId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_DestinationLocationId",
            table: "DocumentLineAllocations",
            column: "DestinationLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_DocumentId",
            table: "DocumentLineAllocations",
            column: "DocumentId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_DocumentLineId",
            table: "DocumentLineAllocations",
            column: "DocumentLineId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_EggSizeId",
            table: "DocumentLineAllocations",
            column: "EggSizeId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_IsDeleted",
            table: "DocumentLineAllocations",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_LotId",
            table: "DocumentLineAllocations",
            column: "LotId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_MainUOMId",
            table: "DocumentLineAllocations",
            column: "MainUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_OriginHandlingUnitId",
            table: "DocumentLineAllocations",
            column: "OriginHandlingUnitId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_OriginLocationId",
            table: "DocumentLineAllocations",
            column: "OriginLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_OutputLotId",
            table: "DocumentLineAllocations",
            column: "OutputLotId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_ProductId",
            table: "DocumentLineAllocations",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_ProductionBatchId",
            table: "DocumentLineAllocations",
            column: "ProductionBatchId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_ProductPackagingId",
            table: "DocumentLineAllocations",
            column: "ProductPackagingId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_UOMId",
            table: "DocumentLineAllocations",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_UpdatedAt",
            table: "DocumentLineAllocations",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_BOMId",
            table: "DocumentLines",
            column: "BOMId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_DocumentId",
            table: "DocumentLines",
            column: "DocumentId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_IsDeleted",
            table: "DocumentLines",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_MainUOMId",
            table: "DocumentLines",
            column: "MainUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_OriginDocumentId",
            table: "DocumentLines",
            column: "OriginDocumentId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_OriginDocumentLineId",
            table: "DocumentLines",
            column: "OriginDocumentLineId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_ProductId",
            table: "DocumentLines",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_ProductPackagingId",
            table: "DocumentLines",
            column: "ProductPackagingId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_UOMId",
            table: "DocumentLines",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_UpdatedAt",
            table: "DocumentLines",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentProductionBatches_DocumentId",
            table: "DocumentProductionBatches",
            column: "DocumentId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentProductionBatches_IsDeleted",
            table: "DocumentProductionBatches",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentProductionBatches_ProductionBatchId",
            table: "DocumentProductionBatches",
            column: "ProductionBatchId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentProductionBatches_UpdatedAt",
            table: "DocumentProductionBatches",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_BOMId",
            table: "Documents",
            column: "BOMId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_CarrierId",
            table: "Documents",
            column: "CarrierId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_CustomerId",
            table: "Documents",
            column: "CustomerId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_DeliveryCustomerAddressId",
            table: "Documents",
            column: "DeliveryCustomerAddressId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_DestinationLocationId",
            table: "Documents",
            column: "DestinationLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_DocumentStatusId",
            table: "Documents",
            column: "DocumentStatusId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_DocumentTypeId",
            table: "Documents",
            column: "DocumentTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_DriverId",
            table: "Documents",
            column: "DriverId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_EggGraderId",
            table: "Documents",
            column: "EggGraderId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_IsDeleted",
            table: "Documents",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_OriginLocationId",
            table: "Documents",
            column: "OriginLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_ProductId",
            table: "Documents",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_ProductionBatchId",
            table: "Documents",
            column: "ProductionBatchId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_ProductionLotId",
            table: "Documents",
            column: "ProductionLotId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_ProductPackagingId",
            table: "Documents",
            column: "ProductPackagingId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_RelatedDocumentId",
            table: "Documents",
            column: "RelatedDocumentId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_SeriesId",
            table: "Documents",
            column: "SeriesId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_SupplierId",
            table: "Documents",
            column: "SupplierId");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_UpdatedAt",
            table: "Documents",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_VehicleId",
            table: "Documents",
            column: "VehicleId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatusChanges_DocumentId",
            table: "DocumentStatusChanges",
            column: "DocumentId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatusChanges_IsDeleted",
            table: "DocumentStatusChanges",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatusChanges_NewDocumentStatusId",
            table: "DocumentStatusChanges",
            column: "NewDocumentStatusId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatusChanges_OldDocumentStatusId",
            table: "DocumentStatusChanges",
            column: "OldDocumentStatusId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatusChanges_UpdatedAt",
            table: "DocumentStatusChanges",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatuses_IsDeleted",
            table: "DocumentStatuses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatuses_UpdatedAt",
            table: "DocumentStatuses",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypeDocumentStatusMappings_DocumentStatusId",
            table: "DocumentTypeDocumentStatusMappings",
            column: "DocumentStatusId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypeDocumentStatusMappings_DocumentTypeId",
            table: "DocumentTypeDocumentStatusMappings",
            column: "DocumentTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypeDocumentStatusMappings_IsDeleted",
            table: "DocumentTypeDocumentStatusMappings",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypeDocumentStatusMappings_UpdatedAt",
            table: "DocumentTypeDocumentStatusMappings",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypes_IsDeleted",
            table: "DocumentTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypes_UpdatedAt",
            table: "DocumentTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Drivers_Code",
            table: "Drivers",
            column: "Code",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Drivers_EmployeeId",
            table: "Drivers",
            column: "EmployeeId");

        migrationBuilder.CreateIndex(
            name: "IX_Drivers_IsDeleted",
            table: "Drivers",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Drivers_UpdatedAt",
            table: "Drivers",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Drivers_VehicleId",
            table: "Drivers",
            column: "VehicleId");

        migrationBuilder.CreateIndex(
            name: "IX_EggDefects_IsDeleted",
            table: "EggDefects",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggDefects_UpdatedAt",
            table: "EggDefects",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipmentConsumables_EggGraderEquipmentId",
            table: "EggGraderEquipmentConsumables",
            column: "EggGraderEquipmentId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipmentConsumables_IsDeleted",
            table: "EggGraderEquipmentConsumables",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipmentConsumables_ProductId",
            table: "EggGraderEquipmentConsumables",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipmentConsumables_UOMId",
            table: "EggGraderEquipmentConsumables",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipmentConsumables_UpdatedAt",
            table: "EggGraderEquipmentConsumables",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipments_EggGraderId",
            table: "EggGraderEquipments",
            column: "EggGraderId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipments_IsDeleted",
            table: "EggGraderEquipments",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipments_UpdatedAt",
            table: "EggGraderEquipments",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderLayingHouses_EggGraderId",
            table: "EggGraderLayingHouses",
            column: "EggGraderId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderLayingHouses_IsDeleted",
            table: "EggGraderLayingHouses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderLayingHouses_LocationId",
            table: "EggGraderLayingHouses",
            column: "LocationId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderLayingHouses_UpdatedAt",
            table: "EggGraderLayingHouses",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductionSystemMappings_EggGraderId",
            table: "EggGraderProductionSystemMappings",
            column: "EggGraderId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductionSystemMappings_EggProductionSystemId",
            table: "EggGraderProductionSystemMappings",
            column: "EggProductionSystemId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductionSystemMappings_IsDeleted",
            table: "EggGraderProductionSystemMappings",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductionSystemMappings_UpdatedAt",
            table: "EggGraderProductionSystemMappings",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductMappings_EggGraderId",
            table: "EggGraderProductMappings",
            column: "EggGraderId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductMappings_EggGraderProductId",
            table: "EggGraderProductMappings",
            column: "EggGraderProductId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductMappings_IsDeleted",
            table: "EggGraderProductMappings",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductMappings_ProductId",
            table: "EggGraderProductMappings",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductMappings_UpdatedAt",
            table: "EggGraderProductMappings",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProducts_EggGraderId",
            table: "EggGraderProducts",
            column: "EggGraderId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProducts_IsDeleted",
            table: "EggGraderProducts",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProducts_UpdatedAt",
            table: "EggGraderProducts",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraders_EggGraderTypeId",
            table: "EggGraders",
            column: "EggGraderTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraders_IsDeleted",
            table: "EggGraders",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraders_PackingCenterLocationId",
            table: "EggGraders",
            column: "PackingCenterLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraders_UpdatedAt",
            table: "EggGraders",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderType_IsDeleted",
            table: "EggGraderType",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderType_UpdatedAt",
            table: "EggGraderType",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggGrades_IsDeleted",
            table: "EggGrades",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggGrades_UpdatedAt",
            table: "EggGrades",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggProductionSystems_IsDeleted",
            table: "EggProductionSystems",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggProductionSystems_UpdatedAt",
            table: "EggProductionSystems",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_EggSizes_IsDeleted",
            table: "EggSizes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_EggSizes_UpdatedAt",
            table: "EggSizes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Employees_Code",
            table: "Employees",
            column: "Code",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Employees_IsDeleted",
            table: "Employees",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Employees_UpdatedAt",
            table: "Employees",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Employees_UserId",
            table: "Employees",
            column: "UserId",
            unique: true,
            filter: "UserId is not null and IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitProducts_HandlingUnitId",
            table: "HandlingUnitProducts",
            column: "HandlingUnitId");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitProducts_IsDeleted",
            table: "HandlingUnitProducts",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitProducts_ProductId",
            table: "HandlingUnitProducts",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitProducts_UOMId",
            table: "HandlingUnitProducts",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitProducts_UpdatedAt",
            table: "HandlingUnitProducts",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_HandlingUnitIdentifier",
            table: "HandlingUnits",
            column: "HandlingUnitIdentifier",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_HandlingUnitTypeId",
            table: "HandlingUnits",
            column: "HandlingUnitTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_IsDeleted",
            table: "HandlingUnits",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_PackSpecId",
            table: "HandlingUnits",
            column: "PackSpecId");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_SeriesId",
            table: "HandlingUnits",
            column: "SeriesId");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_UpdatedAt",
            table: "HandlingUnits",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitTypes_IsDeleted",
            table: "HandlingUnitTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitTypes_UpdatedAt",
            table: "HandlingUnitTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Locations_CountryId",
            table: "Locations",
            column: "CountryId");

        migrationBuilder.CreateIndex(
            name: "IX_Locations_EggGraderId_EggGraderTrackNum",
            table: "Locations",
            columns: new[] { "EggGraderId", "EggGraderTrackNum" },
            unique: true,
            filter: "IsDeleted = 0 AND EggGraderId IS NOT NULL AND EggGraderTrackNum IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "IX_Locations_IsDeleted",
            table: "Locations",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Locations_ParentId",
            table: "Locations",
            column: "ParentId");

        migrationBuilder.CreateIndex(
            name: "IX_Locations_TypeId",
            table: "Locations",
            column: "TypeId");

        migrationBuilder.CreateIndex(
            name: "IX_Locations_UpdatedAt",
            table: "Locations",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_LocationTypes_IsDeleted",
            table: "LocationTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_LocationTypes_UpdatedAt",
            table: "LocationTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_EggProductionSystemId",
            table: "Lots",
            column: "EggProductionSystemId");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_IsDeleted",
            table: "Lots",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_LotTypeId",
            table: "Lots",
            column: "LotTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_PackingCenterLocationId",
            table: "Lots",
            column: "PackingCenterLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_ProductId",
            table: "Lots",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_ProductId_Code",
            table: "Lots",
            columns: new[] { "ProductId", "Code" },
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_ProductionBatchId",
            table: "Lots",
            column: "ProductionBatchId");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_SeriesId",
            table: "Lots",
            column: "SeriesId");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_SupplierId",
            table: "Lots",
            column: "SupplierId");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_TradeLotId",
            table: "Lots",
            column: "TradeLotId");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_UpdatedAt",
            table: "Lots",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_LotTypes_IsDeleted",
            table: "LotTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_LotTypes_UpdatedAt",
            table: "LotTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_DestinationHandlingUnitId",
            table: "PackagingMaterialAllocations",
            column: "DestinationHandlingUnitId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_DestinationLocationId",
            table: "PackagingMaterialAllocations",
            column: "DestinationLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_DocumentId",
            table: "PackagingMaterialAllocations",
            column: "DocumentId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_DocumentId1",
            table: "PackagingMaterialAllocations",
            column: "DocumentId1");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_IsDeleted",
            table: "PackagingMaterialAllocations",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_LotId",
            table: "PackagingMaterialAllocations",
            column: "LotId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_MainUOMId",
            table: "PackagingMaterialAllocations",
            column: "MainUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_OriginHandlingUnitId",
            table: "PackagingMaterialAllocations",
            column: "OriginHandlingUnitId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_OriginLocationId",
            table: "PackagingMaterialAllocations",
            column: "OriginLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_OutputLotId",
            table: "PackagingMaterialAllocations",
            column: "OutputLotId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_PackSpecId",
            table: "PackagingMaterialAllocations",
            column: "PackSpecId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_PackSpecMaterialId",
            table: "PackagingMaterialAllocations",
            column: "PackSpecMaterialId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_ProductId",
            table: "PackagingMaterialAllocations",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_ProductPackagingId",
            table: "PackagingMaterialAllocations",
            column: "ProductPackagingId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_UOMId",
            table: "PackagingMaterialAllocations",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_UpdatedAt",
            table: "PackagingMaterialAllocations",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecLevels_IsDeleted",
            table: "PackSpecLevels",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecLevels_PackSpecId",
            table: "PackSpecLevels",
            column: "PackSpecId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecLevels_UpdatedAt",
            table: "PackSpecLevels",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_IsDeleted",
            table: "PackSpecMaterials",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_pack_spec_level_id",
            table: "PackSpecMaterials",
            column: "pack_spec_level_id");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_product_id",
            table: "PackSpecMaterials",
            column: "product_id");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_separator_product_id",
            table: "PackSpecMaterials",
            column: "separator_product_id");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_separator_uom_id",
            table: "PackSpecMaterials",
            column: "separator_uom_id");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_uom_id",
            table: "PackSpecMaterials",
            column: "uom_id");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_UpdatedAt",
            table: "PackSpecMaterials",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecOperationTypes_IsDeleted",
            table: "PackSpecOperationTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecOperationTypes_PackSpecId",
            table: "PackSpecOperationTypes",
            column: "PackSpecId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecOperationTypes_UpdatedAt",
            table: "PackSpecOperationTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_IsDeleted",
            table: "PackSpecProducts",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_PackSpecId",
            table: "PackSpecProducts",
            column: "PackSpecId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_ProductId",
            table: "PackSpecProducts",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_QuantityUOMId",
            table: "PackSpecProducts",
            column: "QuantityUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_TotalQuantityUOMId",
            table: "PackSpecProducts",
            column: "TotalQuantityUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_UpdatedAt",
            table: "PackSpecProducts",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecs_Code",
            table: "PackSpecs",
            column: "Code",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecs_HandlingUnitTypeId",
            table: "PackSpecs",
            column: "HandlingUnitTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecs_IsDeleted",
            table: "PackSpecs",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecs_UpdatedAt",
            table: "PackSpecs",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecWarehouses_IsDeleted",
            table: "PackSpecWarehouses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecWarehouses_LocationId",
            table: "PackSpecWarehouses",
            column: "LocationId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecWarehouses_PackSpecId",
            table: "PackSpecWarehouses",
            column: "PackSpecId");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecWarehouses_UpdatedAt",
            table: "PackSpecWarehouses",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductEggSizeMappings_EggSizeId",
            table: "ProductEggSizeMappings",
            column: "EggSizeId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductEggSizeMappings_IsDeleted",
            table: "ProductEggSizeMappings",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductEggSizeMappings_ProductId",
            table: "ProductEggSizeMappings",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductEggSizeMappings_UpdatedAt",
            table: "ProductEggSizeMappings",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductHandlingUnitTypeMapping_HandlingUnitTypeId",
            table: "ProductHandlingUnitTypeMapping",
            column: "HandlingUnitTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductHandlingUnitTypeMapping_IsDeleted",
            table: "ProductHandlingUnitTypeMapping",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductHandlingUnitTypeMapping_ProductId",
            table: "ProductHandlingUnitTypeMapping",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductHandlingUnitTypeMapping_UOMId",
            table: "ProductHandlingUnitTypeMapping",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductHandlingUnitTypeMapping_UpdatedAt",
            table: "ProductHandlingUnitTypeMapping",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_EggProductionSystemId",
            table: "ProductionBatches",
            column: "EggProductionSystemId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_IsDeleted",
            table: "ProductionBatches",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_PackingCenterLocationId",
            table: "ProductionBatches",
            column: "PackingCenterLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_ProductionRunId",
            table: "ProductionBatches",
            column: "ProductionRunId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_SeriesId",
            table: "ProductionBatches",
            column: "SeriesId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_UpdatedAt",
            table: "ProductionBatches",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunBoxes_IsDeleted",
            table: "ProductionRunBoxes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunBoxes_ProductionRunProductBatchId",
            table: "ProductionRunBoxes",
            column: "ProductionRunProductBatchId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunBoxes_UpdatedAt",
            table: "ProductionRunBoxes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductBatches_IsDeleted",
            table: "ProductionRunProductBatches",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductBatches_ProductionRunProductId",
            table: "ProductionRunProductBatches",
            column: "ProductionRunProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductBatches_UpdatedAt",
            table: "ProductionRunProductBatches",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductionOrders_IsDeleted",
            table: "ProductionRunProductionOrders",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductionOrders_ProductionOrderId",
            table: "ProductionRunProductionOrders",
            column: "ProductionOrderId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductionOrders_UpdatedAt",
            table: "ProductionRunProductionOrders",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_BOMId",
            table: "ProductionRunProducts",
            column: "BOMId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_IsDeleted",
            table: "ProductionRunProducts",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_NextProductPackagingId",
            table: "ProductionRunProducts",
            column: "NextProductPackagingId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_ProductId",
            table: "ProductionRunProducts",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_ProductionOrderDocumentId",
            table: "ProductionRunProducts",
            column: "ProductionOrderDocumentId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_ProductionRunId",
            table: "ProductionRunProducts",
            column: "ProductionRunId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_ProductionStateId",
            table: "ProductionRunProducts",
            column: "ProductionStateId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_ProductPackagingId",
            table: "ProductionRunProducts",
            column: "ProductPackagingId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_UpdatedAt",
            table: "ProductionRunProducts",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_DestinationLocationId",
            table: "ProductionRuns",
            column: "DestinationLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_EggGraderId",
            table: "ProductionRuns",
            column: "EggGraderId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_IsDeleted",
            table: "ProductionRuns",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_OriginLocationId",
            table: "ProductionRuns",
            column: "OriginLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_PackingCenterLocationId",
            table: "ProductionRuns",
            column: "PackingCenterLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_ProductionRunStatusId",
            table: "ProductionRuns",
            column: "ProductionRunStatusId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_UpdatedAt",
            table: "ProductionRuns",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunStatuses_IsDeleted",
            table: "ProductionRunStatuses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunStatuses_UpdatedAt",
            table: "ProductionRunStatuses",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_EggProductionSystemId",
            table: "ProductionRunSupplies",
            column: "EggProductionSystemId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_IsDeleted",
            table: "ProductionRunSupplies",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_LotId",
            table: "ProductionRunSupplies",
            column: "LotId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_PavillionId",
            table: "ProductionRunSupplies",
            column: "PavillionId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_ProductionRunId",
            table: "ProductionRunSupplies",
            column: "ProductionRunId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_ProductionRunSupplyStatusId",
            table: "ProductionRunSupplies",
            column: "ProductionRunSupplyStatusId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_SupplierId",
            table: "ProductionRunSupplies",
            column: "SupplierId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_UpdatedAt",
            table: "ProductionRunSupplies",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyBatches_IsDeleted",
            table: "ProductionRunSupplyBatches",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyBatches_ProductionRunSupplyId",
            table: "ProductionRunSupplyBatches",
            column: "ProductionRunSupplyId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyBatches_UpdatedAt",
            table: "ProductionRunSupplyBatches",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyStatuses_IsDeleted",
            table: "ProductionRunSupplyStatuses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyStatuses_UpdatedAt",
            table: "ProductionRunSupplyStatuses",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionStates_IsDeleted",
            table: "ProductionStates",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionStates_UpdatedAt",
            table: "ProductionStates",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagingLines_IsDeleted",
            table: "ProductPackagingLines",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagingLines_ProductId",
            table: "ProductPackagingLines",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagingLines_ProductPackagingId",
            table: "ProductPackagingLines",
            column: "ProductPackagingId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagingLines_UOMId",
            table: "ProductPackagingLines",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagingLines_UpdatedAt",
            table: "ProductPackagingLines",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagings_IsDeleted",
            table: "ProductPackagings",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagings_ProductId",
            table: "ProductPackagings",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagings_UOMId",
            table: "ProductPackagings",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagings_UpdatedAt",
            table: "ProductPackagings",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Products_DefaultPurchaseUOMId",
            table: "Products",
            column: "DefaultPurchaseUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_DefaultSalesUOMId",
            table: "Products",
            column: "DefaultSalesUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_EggDefectId",
            table: "Products",
            column: "EggDefectId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_EggGradeId",
            table: "Products",
            column: "EggGradeId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_EggProductionSystemId",
            table: "Products",
            column: "EggProductionSystemId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_EggSizeId",
            table: "Products",
            column: "EggSizeId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_IsDeleted",
            table: "Products",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Products_OperationalUOMId",
            table: "Products",
            column: "OperationalUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_PackagingMaterialTypeId",
            table: "Products",
            column: "PackagingMaterialTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_ProductTypeId",
            table: "Products",
            column: "ProductTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_StockTrackingTypeId",
            table: "Products",
            column: "StockTrackingTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_UOMId",
            table: "Products",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_UpdatedAt",
            table: "Products",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductSuppliers_GTIN",
            table: "ProductSuppliers",
            column: "GTIN",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductSuppliers_IsDeleted",
            table: "ProductSuppliers",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductSuppliers_ProductId",
            table: "ProductSuppliers",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductSuppliers_SupplierId",
            table: "ProductSuppliers",
            column: "SupplierId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductSuppliers_UpdatedAt",
            table: "ProductSuppliers",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductTypes_IsDeleted",
            table: "ProductTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductTypes_LotTypeId",
            table: "ProductTypes",
            column: "LotTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductTypes_UpdatedAt",
            table: "ProductTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_ProductUoms_IsDeleted",
            table: "ProductUoms",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_ProductUoms_ProductId",
            table: "ProductUoms",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductUoms_UOMId",
            table: "ProductUoms",
            column: "UOMId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductUoms_UpdatedAt",
            table: "ProductUoms",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_DestinationLocationId",
            table: "SequenceCounters",
            column: "DestinationLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_IsDeleted",
            table: "SequenceCounters",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_PackingCenterLocationId",
            table: "SequenceCounters",
            column: "PackingCenterLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_ScopeKeyHash",
            table: "SequenceCounters",
            column: "ScopeKeyHash",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_SeriesId",
            table: "SequenceCounters",
            column: "SeriesId");

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_UpdatedAt",
            table: "SequenceCounters",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Series_IsDeleted",
            table: "Series",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Series_UpdatedAt",
            table: "Series",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_StockTrackingTypes_IsDeleted",
            table: "StockTrackingTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_StockTrackingTypes_UpdatedAt",
            table: "StockTrackingTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_SupplierProductTypes_IsDeleted",
            table: "SupplierProductTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_SupplierProductTypes_ProductTypeId",
            table: "SupplierProductTypes",
            column: "ProductTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_SupplierProductTypes_SupplierId",
            table: "SupplierProductTypes",
            column: "SupplierId");

        migrationBuilder.CreateIndex(
            name: "IX_SupplierProductTypes_UpdatedAt",
            table: "SupplierProductTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Suppliers_Code",
            table: "Suppliers",
            column: "Code",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Suppliers_CountryId",
            table: "Suppliers",
            column: "CountryId");

        migrationBuilder.CreateIndex(
            name: "IX_Suppliers_IsDeleted",
            table: "Suppliers",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Suppliers_UpdatedAt",
            table: "Suppliers",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalDocumentTemplateRules_DocumentTypeId",
            table: "TerminalDocumentTemplateRules",
            column: "DocumentTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalDocumentTemplateRules_IsDeleted",
            table: "TerminalDocumentTemplateRules",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalDocumentTemplateRules_PrinterTerminalId",
            table: "TerminalDocumentTemplateRules",
            column: "PrinterTerminalId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalDocumentTemplateRules_TerminalId",
            table: "TerminalDocumentTemplateRules",
            column: "TerminalId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalDocumentTemplateRules_UpdatedAt",
            table: "TerminalDocumentTemplateRules",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalPrinters_IsDeleted",
            table: "TerminalPrinters",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalPrinters_TerminalId",
            table: "TerminalPrinters",
            column: "TerminalId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalPrinters_UpdatedAt",
            table: "TerminalPrinters",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_ComponentLocationId",
            table: "Terminals",
            column: "ComponentLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_DocumentPrinterTerminalId",
            table: "Terminals",
            column: "DocumentPrinterTerminalId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_EggGraderId",
            table: "Terminals",
            column: "EggGraderId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_ExpPalletLabelPrinterTerminalId",
            table: "Terminals",
            column: "ExpPalletLabelPrinterTerminalId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_FinishedProductLocationId",
            table: "Terminals",
            column: "FinishedProductLocationId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_IsDeleted",
            table: "Terminals",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_LocationId",
            table: "Terminals",
            column: "LocationId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_PackagingLabelPrinterTerminalId",
            table: "Terminals",
            column: "PackagingLabelPrinterTerminalId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_PalletLabelPrinterTerminalId",
            table: "Terminals",
            column: "PalletLabelPrinterTerminalId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_SeriesId",
            table: "Terminals",
            column: "SeriesId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_TerminalTemplateId",
            table: "Terminals",
            column: "TerminalTemplateId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_TerminalTypeId",
            table: "Terminals",
            column: "TerminalTypeId");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_UpdatedAt",
            table: "Terminals",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalScreens_IsDeleted",
            table: "TerminalScreens",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalScreens_UpdatedAt",
            table: "TerminalScreens",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalStates_IsDeleted",
            table: "TerminalStates",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalStates_TerminalId",
            table: "TerminalStates",
            column: "TerminalId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalStates_TerminalScreenId",
            table: "TerminalStates",
            column: "TerminalScreenId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalStates_UpdatedAt",
            table: "TerminalStates",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplates_IsDeleted",
            table: "TerminalTemplates",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplates_UpdatedAt",
            table: "TerminalTemplates",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplateScreens_IsDeleted",
            table: "TerminalTemplateScreens",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplateScreens_TerminalScreenId",
            table: "TerminalTemplateScreens",
            column: "TerminalScreenId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplateScreens_TerminalTemplateId",
            table: "TerminalTemplateScreens",
            column: "TerminalTemplateId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplateScreens_UpdatedAt",
            table: "TerminalTemplateScreens",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTypes_Code",
            table: "TerminalTypes",
            column: "Code",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTypes_IsDeleted",
            table: "TerminalTypes",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTypes_UpdatedAt",
            table: "TerminalTypes",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_TradeLots_IsDeleted",
            table: "TradeLots",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_TradeLots_UpdatedAt",
            table: "TradeLots",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_UOM_BaseUomId",
            table: "UOM",
            column: "BaseUomId");

        migrationBuilder.CreateIndex(
            name: "IX_UOM_CategoryId",
            table: "UOM",
            column: "CategoryId");

        migrationBuilder.CreateIndex(
            name: "IX_UOM_IsDeleted",
            table: "UOM",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_UOM_UpdatedAt",
            table: "UOM",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_UOMCategory_IsDeleted",
            table: "UOMCategory",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_UOMCategory_UpdatedAt",
            table: "UOMCategory",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Users_IsDeleted",
            table: "Users",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Users_PinCode",
            table: "Users",
            column: "PinCode",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Users_UpdatedAt",
            table: "Users",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Vehicles_IsDeleted",
            table: "Vehicles",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_Vehicles_LicensePlate",
            table: "Vehicles",
            column: "LicensePlate",
            unique: true,
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Vehicles_UpdatedAt",
            table: "Vehicles",
            column: "UpdatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_VersionInfos_IsDeleted",
            table: "VersionInfos",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_VersionInfos_UpdatedAt",
            table: "VersionInfos",
            column: "UpdatedAt");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_DocumentLines_DocumentLineId",
            table: "DocumentLineAllocations",
            column: "DocumentLineId",
            principalTable: "DocumentLines",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_Documents_DocumentId",
            table: "DocumentLineAllocations",
            column: "DocumentId",
            principalTable: "Documents",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_Locations_DestinationLocationId",
            table: "DocumentLineAllocations",
            column: "DestinationLocationId",
            principalTable: "Locations",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_Locations_OriginLocationId",
            table: "DocumentLineAllocations",
            column: "OriginLocationId",
            principalTable: "Locations",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_Lots_LotId",
            table: "DocumentLineAllocations",
            column: "LotId",
            principalTable: "Lots",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_Lots_OutputLotId",
            table: "DocumentLineAllocations",
            column: "OutputLotId",
            principalTable: "Lots",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_ProductionBatches_ProductionBatchId",
            table: "DocumentLineAllocations",
            column: "ProductionBatchId",
            principalTable: "ProductionBatches",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLines_Documents_DocumentId",
            table: "DocumentLines",
            column: "DocumentId",
            principalTable: "Documents",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLines_Documents_OriginDocumentId",
            table: "DocumentLines",
            column: "OriginDocumentId",
            principalTable: "Documents",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentProductionBatches_Documents_DocumentId",
            table: "DocumentProductionBatches",
            column: "DocumentId",
            principalTable: "Documents",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentProductionBatches_ProductionBatches_ProductionBatchId",
            table: "DocumentProductionBatches",
            column: "ProductionBatchId",
            principalTable: "ProductionBatches",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_Documents_EggGraders_EggGraderId",
            table: "Documents",
            column: "EggGraderId",
            principalTable: "EggGraders",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_Documents_Locations_DestinationLocationId",
            table: "Documents",
            column: "DestinationLocationId",
            principalTable: "Locations",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_Documents_Locations_OriginLocationId",
            table: "Documents",
            column: "OriginLocationId",
            principalTable: "Locations",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_Documents_Lots_ProductionLotId",
            table: "Documents",
            column: "ProductionLotId",
            principalTable: "Lots",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_Documents_ProductionBatches_ProductionBatchId",
            table: "Documents",
            column: "ProductionBatchId",
            principalTable: "ProductionBatches",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraderEquipmentConsumables_EggGraderEquipments_EggGraderEquipmentId",
            table: "EggGraderEquipmentConsumables",
            column: "EggGraderEquipmentId",
            principalTable: "EggGraderEquipments",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraderEquipments_EggGraders_EggGraderId",
            table: "EggGraderEquipments",
            column: "EggGraderId",
            principalTable: "EggGraders",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraderLayingHouses_EggGraders_EggGraderId",
            table: "EggGraderLayingHouses",
            column: "EggGraderId",
            principalTable: "EggGraders",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraderLayingHouses_Locations_LocationId",
            table: "EggGraderLayingHouses",
            column: "LocationId",
            principalTable: "Locations",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraderProductionSystemMappings_EggGraders_EggGraderId",
            table: "EggGraderProductionSystemMappings",
            column: "EggGraderId",
            principalTable: "EggGraders",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraderProductMappings_EggGraderProducts_EggGraderProductId",
            table: "EggGraderProductMappings",
            column: "EggGraderProductId",
            principalTable: "EggGraderProducts",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraderProductMappings_EggGraders_EggGraderId",
            table: "EggGraderProductMappings",
            column: "EggGraderId",
            principalTable: "EggGraders",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraderProducts_EggGraders_EggGraderId",
            table: "EggGraderProducts",
            column: "EggGraderId",
            principalTable: "EggGraders",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_EggGraders_Locations_PackingCenterLocationId",
            table: "EggGraders",
            column: "PackingCenterLocationId",
            principalTable: "Locations",
            principalColumn: "Id");

        migrationBuilder.CreateTable(
            name: "SupplierLayingHouses",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                EggProducerCode = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SupplierLayingHouses", x => x.Id);
            });

        migrationBuilder.CreateIndex(
            name: "IX_SupplierLayingHouses_IsDeleted",
            table: "SupplierLayingHouses",
            column: "IsDeleted");

        migrationBuilder.CreateIndex(
            name: "IX_SupplierLayingHouses_UpdatedAt",
            table: "SupplierLayingHouses",
            column: "UpdatedAt");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropForeignKey(
            name: "FK_Locations_Countries_CountryId",
            table: "Locations");

        migrationBuilder.DropForeignKey(
            name: "FK_EggGraders_Locations_PackingCenterLocationId",
            table: "EggGraders");

        migrationBuilder.DropTable(
            name: "Addresses");

        migrationBuilder.DropTable(
            name: "BOMLines");

        migrationBuilder.DropTable(
            name: "Company");

        migrationBuilder.DropTable(
            name: "DocumentLineAllocations");

        migrationBuilder.DropTable(
            name: "DocumentProductionBatches");

        migrationBuilder.DropTable(
            name: "DocumentStatusChanges");

        migrationBuilder.DropTable(
            name: "DocumentTypeDocumentStatusMappings");

        migrationBuilder.DropTable(
            name: "EggGraderEquipmentConsumables");

        migrationBuilder.DropTable(
            name: "EggGraderLayingHouses");

        migrationBuilder.DropTable(
            name: "EggGraderProductionSystemMappings");

        migrationBuilder.DropTable(
            name: "EggGraderProductMappings");

        migrationBuilder.DropTable(
            name: "HandlingUnitProducts");

        migrationBuilder.DropTable(
            name: "PackagingMaterialAllocations");

        migrationBuilder.DropTable(
            name: "PackSpecOperationTypes");

        migrationBuilder.DropTable(
            name: "PackSpecProducts");

        migrationBuilder.DropTable(
            name: "PackSpecWarehouses");

        migrationBuilder.DropTable(
            name: "ProductEggSizeMappings");

        migrationBuilder.DropTable(
            name: "ProductHandlingUnitTypeMapping");

        migrationBuilder.DropTable(
            name: "ProductionRunBoxes");

        migrationBuilder.DropTable(
            name: "ProductionRunProductionOrders");

        migrationBuilder.DropTable(
            name: "ProductionRunSupplyBatches");

        migrationBuilder.DropTable(
            name: "ProductPackagingLines");

        migrationBuilder.DropTable(
            name: "ProductSuppliers");

        migrationBuilder.DropTable(
            name: "ProductUoms");

        migrationBuilder.DropTable(
            name: "SequenceCounters");

        migrationBuilder.DropTable(
            name: "SupplierLayingHouses");

        migrationBuilder.DropTable(
            name: "SupplierProductTypes");

        migrationBuilder.DropTable(
            name: "TerminalDocumentTemplateRules");

        migrationBuilder.DropTable(
            name: "TerminalPrinters");

        migrationBuilder.DropTable(
            name: "TerminalStates");

        migrationBuilder.DropTable(
            name: "TerminalTemplateScreens");

        migrationBuilder.DropTable(
            name: "VersionInfos");

        migrationBuilder.DropTable(
            name: "DocumentLines");

        migrationBuilder.DropTable(
            name: "EggGraderEquipments");

        migrationBuilder.DropTable(
            name: "EggGraderProducts");

        migrationBuilder.DropTable(
            name: "HandlingUnits");

        migrationBuilder.DropTable(
            name: "PackSpecMaterials");

        migrationBuilder.DropTable(
            name: "ProductionRunProductBatches");

        migrationBuilder.DropTable(
            name: "ProductionRunSupplies");

        migrationBuilder.DropTable(
            name: "Terminals");

        migrationBuilder.DropTable(
            name: "TerminalScreens");

        migrationBuilder.DropTable(
            name: "PackSpecLevels");

        migrationBuilder.DropTable(
            name: "ProductionRunProducts");

        migrationBuilder.DropTable(
            name: "ProductionRunSupplyStatuses");

        migrationBuilder.DropTable(
            name: "TerminalTemplates");

        migrationBuilder.DropTable(
            name: "TerminalTypes");

        migrationBuilder.DropTable(
            name: "PackSpecs");

        migrationBuilder.DropTable(
            name: "Documents");

        migrationBuilder.DropTable(
            name: "ProductionStates");

        migrationBuilder.DropTable(
            name: "HandlingUnitTypes");

        migrationBuilder.DropTable(
            name: "BOMs");

        migrationBuilder.DropTable(
            name: "Carriers");

        migrationBuilder.DropTable(
            name: "CustomerAddresses");

        migrationBuilder.DropTable(
            name: "DocumentStatuses");

        migrationBuilder.DropTable(
            name: "DocumentTypes");

        migrationBuilder.DropTable(
            name: "Drivers");

        migrationBuilder.DropTable(
            name: "Lots");

        migrationBuilder.DropTable(
            name: "ProductPackagings");

        migrationBuilder.DropTable(
            name: "Customers");

        migrationBuilder.DropTable(
            name: "Employees");

        migrationBuilder.DropTable(
            name: "Vehicles");

        migrationBuilder.DropTable(
            name: "ProductionBatches");

        migrationBuilder.DropTable(
            name: "Suppliers");

        migrationBuilder.DropTable(
            name: "TradeLots");

        migrationBuilder.DropTable(
            name: "Products");

        migrationBuilder.DropTable(
            name: "Users");

        migrationBuilder.DropTable(
            name: "ProductionRuns");

        migrationBuilder.DropTable(
            name: "Series");

        migrationBuilder.DropTable(
            name: "EggDefects");

        migrationBuilder.DropTable(
            name: "EggGrades");

        migrationBuilder.DropTable(
            name: "EggProductionSystems");

        migrationBuilder.DropTable(
            name: "EggSizes");

        migrationBuilder.DropTable(
            name: "PackagingMaterialTypes");

        migrationBuilder.DropTable(
            name: "ProductTypes");

        migrationBuilder.DropTable(
            name: "StockTrackingTypes");

        migrationBuilder.DropTable(
            name: "UOM");

        migrationBuilder.DropTable(
            name: "ProductionRunStatuses");

        migrationBuilder.DropTable(
            name: "LotTypes");

        migrationBuilder.DropTable(
            name: "UOMCategory");

        migrationBuilder.DropTable(
            name: "Countries");

        migrationBuilder.DropTable(
            name: "Locations");

        migrationBuilder.DropTable(
            name: "EggGraders");

        migrationBuilder.DropTable(
            name: "LocationTypes");

        migrationBuilder.DropTable(
            name: "EggGraderType");
    }
}
