// Stand-in for the migrations' Designer files (BuildTargetModel), which did not come with the code.
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <summary>
    /// Builds the model as it stood right after a migration: the current snapshot with every later
    /// schema change undone. SQLite cannot drop a column, a key or a foreign key, nor add a key or a
    /// foreign key, in place; EF rebuilds the table instead and takes the table's shape from this
    /// model (for Down, from the model of the migration before).
    /// </summary>
    internal static class MigrationTargetModels
    {
        /// <summary>
        /// This is the namespace prefix for entity type names as the snapshot registers them.
        /// ModelBuilder.Entity(string) adds a new entity type when none of that name exists, so a
        /// name that does not match would configure a new type instead of the one the snapshot
        /// built.
        /// </summary>
        private const string Entities = "Shared.Common.Entities.";

        /// <summary>
        /// Each schema change after the initial migration, oldest first, with how to take it out of
        /// the model again. A new migration that changes the schema adds its own line here.
        /// </summary>
        private static readonly (string MigrationId, Action<ModelBuilder> Undo)[] Changes =
        [
            ("20260406114732_InsertSanovoEggGraderType", mb => mb.Entity(Entities + "EggGraderType").ToTable("EggGraderType")),
            ("20260421161510_AddTradeLotCodeAlgorithmKeyToTerminal", mb => mb.Entity(Entities + "Terminal").Ignore("TradeLotCodeAlgorithmKey")),
            ("20260421161923_CreateEggProducerSite", mb =>
            {
                // Ignore drops the whole entity type, so models before this migration have no
                // EggProducerSite table. The EggProducerSiteId properties on Location and
                // ProductionRunSupply are taken out on their own entities in the next two lines.
                mb.Ignore(Entities + "EggProducerSite");
                // Without this, the table shape used to rebuild Location for an earlier migration
                // would still carry the EggProducerSiteId column.
                mb.Entity(Entities + "Location").Ignore("EggProducerSiteId");
                // ProductionRunSupply is handled the same way, so both tables that gained the
                // column lose it in earlier models.
                mb.Entity(Entities + "ProductionRunSupply").Ignore("EggProducerSiteId");
            }),
            ("20260422084408_RenameNumLanesToNumEggGraderLanesInEggGraders", mb => mb.Entity(Entities + "EggGrader").Property<int>("NumEggGraderLanes").HasColumnName("NumLanes")),
            ("20260422084533_AddNumManualLanesToEggGraders", mb => mb.Entity(Entities + "EggGrader").Ignore("NumManualLanes")),
            ("20260422091637_RemoveEggProducerTypeCodeFromProductionRunSupplies", mb => mb.Entity(Entities + "ProductionRunSupply").Property<string>("EggProducerTypeCode").HasColumnType("TEXT")),
            ("20260422152221_AddBatchConfirmationPolicyToTerminal", mb => mb.Entity(Entities + "Terminal").Ignore("BatchConfirmationPolicy")),
            ("20260428112915_CreateOfflineShipments", mb =>
            {
                // All three types that this migration created leave the model, so no earlier model
                // has any of their tables.
                mb.Ignore(Entities + "OfflineShipmentLineAllocation");
                mb.Ignore(Entities + "OfflineShipmentLine");
                mb.Ignore(Entities + "OfflineShipment");
            }),
            ("20260508153245_AddPackingCentreAltCodeToLocations", mb => mb.Entity(Entities + "Location").Ignore("PackingCentreAltCode")),
            ("20260511112717_AddJalmeRelCodeToBOM", mb => mb.Entity(Entities + "BOM").Ignore("JalmeRelPackagingTemplateCode")),
            ("20260511131929_AddFreedotFolderToTerminals", mb => mb.Entity(Entities + "Terminal").Ignore("FreedotFolder")),
            ("20260512102039_AddJalmeRelUseAltPackingCenterCodeToBOM", mb =>
            {
                // Undoing both changes made by this migration gives the BOM shape of
                // AddJalmeRelCodeToBOM, whose own entry then ignores the property under its older
                // column name.
                mb.Entity(Entities + "BOM").Ignore("JalmeRelUseAltPackingCenterCode");
                // The property is mapped back to the old column JalmeRelCode rather than ignored,
                // because the column existed before this migration.
                mb.Entity(Entities + "BOM").Property<string>("JalmeRelPackagingTemplateCode").HasColumnName("JalmeRelCode");
            }),
            ("20260512122659_AddIsJalmeRelPackagingPrintActiveToTerminals", mb => mb.Entity(Entities + "Terminal").Ignore("IsJalmeRelPackagingPrintActive")),
            ("20261213130000_CreateOfflineShipmentStatuses", mb =>
            {
                // The OfflineShipmentStatusCode property on OfflineShipment is not ignored, so
                // earlier models keep that column and lose only the index removed below.
                mb.Ignore(Entities + "OfflineShipmentStatus");
                // This works on the mutable entity type directly so that an index can be removed
                // from it.
                var shipment = mb.Entity(Entities + "OfflineShipment").Metadata;
                // FindIndex matches the index defined on exactly this one property, and removing
                // it leaves the column in earlier models without that index.
                shipment.RemoveIndex(shipment.FindIndex(shipment.FindProperty("OfflineShipmentStatusCode")));
            }),
        ];

        /// <summary>
        /// The migration's class must carry [Migration]; otherwise GetCustomAttribute returns null
        /// and reading Id throws. A migration with no entry in Changes, such as
        /// SeedSystemReferenceRows, gets the model of the newest entry at or before its id.
        /// </summary>
        public static void Build(ModelBuilder modelBuilder, Migration migration)
        {
            // The snapshot has to be built first, because every undo looks up entity types and
            // properties that it configured.
            AppDbContextModelSnapshot.BuildCurrent(modelBuilder);

            // Newest first, so each change is undone on the model it was made to.
            var id = migration.GetType().GetCustomAttribute<MigrationAttribute>().Id;
            // Ids begin with a fixed-width timestamp, so an ordinal compare orders them in time.
            // The compare is strict, so a migration's own change stays in its model. For
            // 20260511112717_AddJalmeRelCodeToBOM the four later entries are undone, starting with
            // CreateOfflineShipmentStatuses. For 20261213140000 no entry is later, so the current
            // model is used as it is.
            foreach (var change in Changes.Where(c => string.CompareOrdinal(c.MigrationId, id) > 0).Reverse())
                change.Undo(modelBuilder);
        }
    }

    partial class AppDbContextModelSnapshot
    {
        /// <summary>
        /// Builds into the caller's ModelBuilder through a new snapshot instance; the partial class
        /// is what gives access to the snapshot's protected BuildModel.
        /// </summary>
        internal static void BuildCurrent(ModelBuilder modelBuilder) => new AppDbContextModelSnapshot().BuildModel(modelBuilder);
    }

    public partial class InitialMigration { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class InsertSanovoEggGraderType { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class AddTradeLotCodeAlgorithmKeyToTerminal { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class CreateEggProducerSite { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class RenameNumLanesToNumEggGraderLanesInEggGraders { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class AddNumManualLanesToEggGraders { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class AddBatchConfirmationPolicyToTerminal { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class CreateOfflineShipments { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class RemoveSupplierLayingHouses { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class AddPackingCentreAltCodeToLocations { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class AddJalmeRelCodeToBOM { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class AddFreedotFolderToTerminals { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class AddJalmeRelUseAltPackingCenterCodeToBOM { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class AddIsJalmeRelPackagingPrintActiveToTerminals { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class SeedSystemReferenceRows { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class CreateOfflineShipmentStatuses { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
    public partial class SeedReferenceLookupRows { protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTargetModels.Build(modelBuilder, this); }
}
