/*
 * Tests the database production run service and the box repository on a migrated SQLite file. The
 * constructor seeds a stocked packing-centre location with an egg grader at it and reads the
 * migrations' in-progress and finished statuses, so runs from NewRun point only at stored rows.
 * NewService wires real repositories for the paths these tests use. Each test saves runs or
 * supplies and reads them back through the same service or a repository.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.DbContexts;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events;

namespace Shared.DB.Tests;

public class ProductionRunTests : IDisposable
{
    private readonly TestDatabase _db = new();
    private readonly Location _packingCentre;
    private readonly EggGrader _eggGrader;
    private readonly ProductionRunStatus _inProgress;
    private readonly ProductionRunStatus _finished;

    public ProductionRunTests()
    {
        var locationType = new LocationType { Id = Guid.NewGuid(), Code = "pc", Name = "Packing centre", HasStock = true };
        var eggGraderType = new EggGraderType { Id = Guid.NewGuid(), Code = "t-grader", Name = "Grader" };
        _packingCentre = new Location { Id = Guid.NewGuid(), Code = "PC", Name = "PC", TypeId = locationType.Id, IsActive = true };
        _eggGrader = new EggGrader { Id = Guid.NewGuid(), Code = "G1", Name = "G1", EggGraderTypeId = eggGraderType.Id, PackingCenterLocationId = _packingCentre.Id };
        _db.Seed(locationType, eggGraderType, _packingCentre, _eggGrader);
        using var context = _db.NewContext();
        // The run statuses are not seeded by the test; the migrations supply them, and they are
        // looked up by code.
        _inProgress = context.ProductionRunStatuses.Single(s => s.Code == ProductionRunStatus.InProgress);
        _finished = context.ProductionRunStatuses.Single(s => s.Code == ProductionRunStatus.Finished);
    }

    public void Dispose() => _db.Dispose();

    /// <summary>
    /// The service with real repositories; the collaborating services the tested paths never reach
    /// are left out.
    /// </summary>
    private DBProductionRunService NewService(AppDbContext context) => new(
        context, null!, null!, null!, null!, null!, null!, null!, null!,
        new DBProductionBatchRepository(context), null!, null!,
        new DBProductionRunRepository(context), new DBProductionRunBoxRepository(context), new DBProductionRunProductRepository(context),
        new DBProductionRunProductBatchRepository(context), null!, new DBProductionRunSupplyRepository(context),
        new DBProductionRunSupplyBatchRepository(context), new DBProductionRunSupplyStatusRepository(context), null!, null!,
        new DBProductionStateRepository(context), null!, null!, null!, null!, _db.Events);

    /// <summary>
    /// Builds a run through navigation properties only: dated today, in progress, with the packing
    /// centre as its packing centre, origin and destination.
    /// </summary>
    private ProductionRun NewRun() => new()
    {
        Date = DateTime.Today,
        EggGrader = _eggGrader,
        PackingCenterLocation = _packingCentre,
        OriginLocation = _packingCentre,
        DestinationLocation = _packingCentre,
        ProductionRunStatus = _inProgress,
    };

    [Fact]
    public async Task SaveStoresAValidRunAsTheGradersUnfinishedRunAndAnnouncesIt()
    {
        var created = new List<Guid>();
        // The subscription is disposed at the end of the test and collects the id of every
        // created-run event.
        using var subscription = _db.Events.RegisterHandler<EntityCreatedEvent<ProductionRun, Guid>>(e => created.Add(e.EntityId));
        using var context = _db.NewContext();
        var service = NewService(context);

        var id = await service.SaveAsync(NewRun());

        // One save raises exactly one created event, carrying the new id.
        Assert.Equal([id], created);
        var run = await service.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value);
        // The stored row has the foreign keys taken from the navigations set by NewRun.
        Assert.Equal((id, _packingCentre.Id, _inProgress.Id), (run!.Id!.Value, run.OriginLocationId, run.ProductionRunStatusId));
        Assert.False(await service.IsEggGraderCommittedAsync(_eggGrader.Id!.Value));

        (run.EggGrader, run.ProductionRunStatus) = (_eggGrader, _finished);
        // The read-back run gets its navigations set again, now with the finished status, before
        // the second save; the theory below shows that a run without its egg grader or status is
        // rejected.
        run.PackingCenterLocation = run.OriginLocation = run.DestinationLocation = _packingCentre;
        await service.SaveAsync(run);
        // A finished run is no longer the grader's unfinished run.
        Assert.Null(await service.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value));
    }

    [Theory]
    [InlineData("egg grader")]
    [InlineData("status")]
    [InlineData("date")]
    public async Task SaveRejectsAnIncompleteRunAndWritesNothing(string missing)
    {
        // Each case breaks one rule: no egg grader, no status, or a date five days ahead.
        var run = NewRun();
        if (missing == "egg grader") run.EggGrader = null;
        if (missing == "status") run.ProductionRunStatus = null;
        if (missing == "date") run.Date = DateTime.Today.AddDays(5);
        using var context = _db.NewContext();
        var service = NewService(context);

        // ThrowsAsync passes only for the exact Exception type, not for a subclass.
        var error = await Assert.ThrowsAsync<Exception>(() => service.SaveAsync(run));

        Assert.StartsWith("Ciclo produção inválido", error.Message);
        // The failed save stores no run.
        Assert.Empty(await service.GetAllAsync());
    }

    [Fact]
    public async Task AddSupplyStoresASupplyCarryingItsOriginNavigations()
    {
        var site = new EggProducerSite { Id = Guid.NewGuid(), Code = "2PT0001", AltCode = "", EggProductionSystemId = EggProductionSystem.BarnId, IsActive = true };
        _db.Seed(site);
        using var context = _db.NewContext();
        // The production system and supply status are rows from the migrations, read without
        // tracking, so the supply gets detached copies as its navigations.
        var system = context.EggProductionSystems.AsNoTracking().Single(s => s.Id == EggProductionSystem.BarnId);
        var waiting = context.ProductionRunSupplyStatuses.AsNoTracking().Single(s => s.Code == ProductionRunSupplyStatus.Waiting);
        var service = NewService(context);
        var runId = await service.SaveAsync(NewRun());

        await service.AddSupplyAsync(runId, new ProductionRunSupply
        {
            TracksStr = "1", LayDate = DateTime.Today, InfeedTypeCode = InfeedTypeCode.Direct, EggProducerCode = site.Code,
            EggProducerSite = site, EggProductionSystem = system, ProductionRunSupplyStatus = waiting,
        });

        var supply = Assert.Single(await new DBProductionRunSupplyRepository(context).GetByAsync(x => x.ProductionRunId, runId));
        // Each navigation ends up as the matching foreign key on the stored supply.
        Assert.Equal((system.Id, site.Id, waiting.Id), (supply.EggProductionSystemId, supply.EggProducerSiteId, supply.ProductionRunSupplyStatusId));
    }

    [Fact]
    public async Task ManualAndSimulatedBoxCodesFollowTheirOwnSequences()
    {
        // A second database without foreign keys lets boxes point at batch ids that exist nowhere.
        using var db = new TestDatabase(foreignKeys: false);
        using var context = db.NewContext();
        var boxes = new DBProductionRunBoxRepository(context);

        // With no boxes stored, manual codes start at 910000001 and simulated ones at 900000001.
        Assert.Equal("910000001", await boxes.GetNextManualBoxCodeAsync());
        Assert.Equal("900000001", await boxes.GetNextSimulatedBoxCodeAsync());
        await boxes.AddAsync(new ProductionRunBox { ProductionRunProductBatchId = Guid.NewGuid(), BoxCode = "910000041", IsManual = true });
        await boxes.AddAsync(new ProductionRunBox { ProductionRunProductBatchId = Guid.NewGuid(), BoxCode = "123456789" });

        // The manual box 910000041 moves the manual sequence to 910000042, while the box
        // 123456789, which is not manual, leaves the simulated sequence at 900000001.
        Assert.Equal("910000042", await boxes.GetNextManualBoxCodeAsync());
        Assert.Equal("900000001", await boxes.GetNextSimulatedBoxCodeAsync());
    }
}
