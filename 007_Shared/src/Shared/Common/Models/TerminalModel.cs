/*
 * Wraps a Terminal entity as a bindable model. Each property reads straight from the wrapped
 * entity and writes through CommunityToolkit's SetProperty, which stores the new value on the
 * entity via the callback and raises change notifications only when the value differs. The
 * navigation setters for location, series, grader, template, type and printer terminals write the
 * related object, then copy its Id into a matching foreign-key property whose setter is private.
 * Setting TerminalType also re-announces the capability flags computed from its Code. At
 * construction the entity's document template rules are wrapped into
 * TerminalDocumentTemplateRules, which GetDocumentPrintOptions searches to build print settings
 * for one document type.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using CT = CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Models;

public partial class TerminalModel
    : BaseEntityModel<Terminal, TerminalModel>,
        IFactory<Terminal, TerminalModel>
{
    /// <summary>
    /// Starts from a new, empty Terminal and chains to the entity constructor, so the rule-list
    /// setup there also runs for models created without an entity.
    /// </summary>
    public TerminalModel()
        : this(new Terminal()) { }

    /// <summary>
    /// Held only on the model, not on the wrapped entity, so it is not stored with the other
    /// settings. The attribute has the toolkit generate the backing storage and the change
    /// notification.
    /// </summary>
    [CT.ObservableProperty]
    public partial bool IsConnected { get; set; }

    /// <summary>
    /// Get-only and created empty, so bindings always see the same instance. The constructor fills
    /// it from the entity's rules.
    /// </summary>
    public ObservableCollection<TerminalDocumentTemplateRuleModel>
        TerminalDocumentTemplateRules { get; } = [];

    public TerminalModel(Terminal terminal)
        : base(terminal)
    {
        // Gives the entity an empty rule list when it has none, so SyncCollection never receives
        // null and the entity ends up holding a list.
        terminal.TerminalDocumentTemplateRules ??= [];
        // Wraps each rule entity in a TerminalDocumentTemplateRuleModel. These wrapped models, not
        // the raw entities, are what GetDocumentPrintOptions searches later.
        SyncCollection(
            terminal.TerminalDocumentTemplateRules,
            TerminalDocumentTemplateRules,
            e => new TerminalDocumentTemplateRuleModel(e)
        );
    }

    /// <summary>
    /// Supplies this type's factory method, hiding the inherited New. It simply wraps the given
    /// entity through the entity constructor.
    /// </summary>
    public new static TerminalModel New(Terminal e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (t, n) => t.Name = n);
    }

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (t, n) => t.Code = n);
    }

    public string PalletLabelPrinter
    {
        get => _entity.PalletLabelPrinter;
        set =>
            SetProperty(
                _entity.PalletLabelPrinter,
                value,
                _entity,
                (t, n) => t.PalletLabelPrinter = n
            );
    }

    /// <summary>
    /// Private, so the id changes only together with PalletLabelPrinterTerminal, whose setter
    /// assigns it from the chosen terminal.
    /// </summary>
    public Guid? PalletLabelPrinterTerminalId
    {
        get => _entity.PalletLabelPrinterTerminalId;
        private set =>
            SetProperty(
                _entity.PalletLabelPrinterTerminalId,
                value,
                _entity,
                (t, n) => t.PalletLabelPrinterTerminalId = n
            );
    }

    public string PalletLabelReport
    {
        get => _entity.PalletLabelReport;
        set =>
            SetProperty(
                _entity.PalletLabelReport,
                value,
                _entity,
                (t, n) => t.PalletLabelReport = n
            );
    }

    /// <summary>
    /// Reads as at least 1: a stored 0 or negative count shows as 1, while a stored 3 stays 3. The
    /// setter writes the raw value and compares it against the raw stored one, so with 0 stored,
    /// setting 1 still counts as a change and is saved.
    /// </summary>
    public int PalletLabelNumCopies
    {
        get => Math.Max(1, _entity.PalletLabelNumCopies);
        set =>
            SetProperty(
                _entity.PalletLabelNumCopies,
                value,
                _entity,
                (t, n) => t.PalletLabelNumCopies = n
            );
    }

    public string ExpPalletLabelPrinter
    {
        get => _entity.ExpPalletLabelPrinter;
        set =>
            SetProperty(
                _entity.ExpPalletLabelPrinter,
                value,
                _entity,
                (t, n) => t.ExpPalletLabelPrinter = n
            );
    }

    public Guid? ExpPalletLabelPrinterTerminalId
    {
        get => _entity.ExpPalletLabelPrinterTerminalId;
        private set =>
            SetProperty(
                _entity.ExpPalletLabelPrinterTerminalId,
                value,
                _entity,
                (t, n) => t.ExpPalletLabelPrinterTerminalId = n
            );
    }

    public string ExpPalletLabelReport
    {
        get => _entity.ExpPalletLabelReport;
        set =>
            SetProperty(
                _entity.ExpPalletLabelReport,
                value,
                _entity,
                (t, n) => t.ExpPalletLabelReport = n
            );
    }

    /// <summary>
    /// Same floor of one copy as PalletLabelNumCopies; only reads are clamped, and writes store the
    /// raw value.
    /// </summary>
    public int ExpPalletLabelNumCopies
    {
        get => Math.Max(1, _entity.ExpPalletLabelNumCopies);
        set =>
            SetProperty(
                _entity.ExpPalletLabelNumCopies,
                value,
                _entity,
                (t, n) => t.ExpPalletLabelNumCopies = n
            );
    }

    public string PackagingLabelPrinter
    {
        get => _entity.PackagingLabelPrinter;
        set =>
            SetProperty(
                _entity.PackagingLabelPrinter,
                value,
                _entity,
                (t, n) => t.PackagingLabelPrinter = n
            );
    }

    public Guid? PackagingLabelPrinterTerminalId
    {
        get => _entity.PackagingLabelPrinterTerminalId;
        private set =>
            SetProperty(
                _entity.PackagingLabelPrinterTerminalId,
                value,
                _entity,
                (t, n) => t.PackagingLabelPrinterTerminalId = n
            );
    }

    public string PackagingLabelReport
    {
        get => _entity.PackagingLabelReport;
        set =>
            SetProperty(
                _entity.PackagingLabelReport,
                value,
                _entity,
                (t, n) => t.PackagingLabelReport = n
            );
    }

    /// <summary>
    /// Same floor of one copy as the pallet label counts; a stored 0 reads as 1.
    /// </summary>
    public int PackagingLabelNumCopies
    {
        get => Math.Max(1, _entity.PackagingLabelNumCopies);
        set =>
            SetProperty(
                _entity.PackagingLabelNumCopies,
                value,
                _entity,
                (t, n) => t.PackagingLabelNumCopies = n
            );
    }

    /// <summary>
    /// The foreign-key ids from here on have private setters and are assigned only by the matching
    /// navigation property setters further down, keeping each id in step with its object.
    /// </summary>
    public Guid? LocationId
    {
        get => _entity.LocationId;
        private set => SetProperty(_entity.LocationId, value, _entity, (t, n) => t.LocationId = n);
    }

    public Guid? SeriesId
    {
        get => _entity.SeriesId;
        private set => SetProperty(_entity.SeriesId, value, _entity, (t, n) => t.SeriesId = n);
    }

    public Guid? EggGraderId
    {
        get => _entity.EggGraderId;
        private set => SetProperty(_entity.EggGraderId, value, _entity, (t, n) => t.EggGraderId = n);
    }

    public Guid? ComponentLocationId
    {
        get => _entity.ComponentLocationId;
        private set =>
            SetProperty(
                _entity.ComponentLocationId,
                value,
                _entity,
                (t, n) => t.ComponentLocationId = n
            );
    }

    public Guid? FinishedProductLocationId
    {
        get => _entity.FinishedProductLocationId;
        private set =>
            SetProperty(
                _entity.FinishedProductLocationId,
                value,
                _entity,
                (t, n) => t.FinishedProductLocationId = n
            );
    }

    public Guid? TerminalTemplateId
    {
        get => _entity.TerminalTemplateId;
        private set =>
            SetProperty(_entity.TerminalTemplateId, value, _entity, (t, n) => t.TerminalTemplateId = n);
    }

    public Guid? TerminalTypeId
    {
        get => _entity.TerminalTypeId;
        private set => SetProperty(_entity.TerminalTypeId, value, _entity, (t, n) => t.TerminalTypeId = n);
    }

    public string? TradeLotCodeAlgorithmKey
    {
        get => _entity.TradeLotCodeAlgorithmKey;
        set =>
            SetProperty(
                _entity.TradeLotCodeAlgorithmKey,
                value,
                _entity,
                (t, n) => t.TradeLotCodeAlgorithmKey = n
            );
    }

    public BatchConfirmationPolicy? BatchConfirmationPolicy
    {
        get => _entity.BatchConfirmationPolicy;
        set =>
            SetProperty(
                _entity.BatchConfirmationPolicy,
                value,
                _entity,
                (t, n) => t.BatchConfirmationPolicy = n
            );
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (t, n) => t.IsActive = n);
    }

    public bool IsJalmeRelPackagingPrintActive
    {
        get => _entity.IsJalmeRelPackagingPrintActive;
        set =>
            SetProperty(
                _entity.IsJalmeRelPackagingPrintActive,
                value,
                _entity,
                (t, n) => t.IsJalmeRelPackagingPrintActive = n
            );
    }

    public string FreedotFolder
    {
        get => _entity.FreedotFolder;
        set => SetProperty(_entity.FreedotFolder, value, _entity, (t, n) => t.FreedotFolder = n);
    }

    public Location? Location
    {
        get => _entity.Location;
        set
        {
            // Writes the object first, then its id. Assigning null clears both, since value?.Id
            // yields null.
            SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n);
            LocationId = value?.Id;
        }
    }

    public Series? Series
    {
        get => _entity.Series;
        set
        {
            SetProperty(_entity.Series, value, _entity, (u, n) => u.Series = n);
            SeriesId = value?.Id;
        }
    }

    public EggGrader? EggGrader
    {
        get => _entity.EggGrader;
        set
        {
            SetProperty(_entity.EggGrader, value, _entity, (u, n) => u.EggGrader = n);
            EggGraderId = value?.Id;
        }
    }

    public Location? ComponentLocation
    {
        get => _entity.ComponentLocation;
        set
        {
            // Same pattern as Location: the object is stored, then ComponentLocationId follows it,
            // and null clears the id.
            SetProperty(
                _entity.ComponentLocation,
                value,
                _entity,
                (u, n) => u.ComponentLocation = n
            );
            ComponentLocationId = value?.Id;
        }
    }

    public Location? FinishedProductLocation
    {
        get => _entity.FinishedProductLocation;
        set
        {
            SetProperty(
                _entity.FinishedProductLocation,
                value,
                _entity,
                (u, n) => u.FinishedProductLocation = n
            );
            FinishedProductLocationId = value?.Id;
        }
    }

    public Terminal? PalletLabelPrinterTerminal
    {
        get => _entity.PalletLabelPrinterTerminal;
        set
        {
            // Keeps PalletLabelPrinterTerminalId in step with the chosen printer terminal; a null
            // terminal clears the id.
            SetProperty(
                _entity.PalletLabelPrinterTerminal,
                value,
                _entity,
                (u, n) => u.PalletLabelPrinterTerminal = n
            );
            PalletLabelPrinterTerminalId = value?.Id;
        }
    }

    public Terminal? PackagingLabelPrinterTerminal
    {
        get => _entity.PackagingLabelPrinterTerminal;
        set
        {
            // Same pairing for packaging labels: the terminal is stored, then its id is copied,
            // and null clears both.
            SetProperty(
                _entity.PackagingLabelPrinterTerminal,
                value,
                _entity,
                (u, n) => u.PackagingLabelPrinterTerminal = n
            );
            PackagingLabelPrinterTerminalId = value?.Id;
        }
    }

    public TerminalTemplate? TerminalTemplate
    {
        get => _entity.TerminalTemplate;
        set
        {
            SetProperty(_entity.TerminalTemplate, value, _entity, (u, n) => u.TerminalTemplate = n);
            TerminalTemplateId = value?.Id;
        }
    }

    public TerminalType? TerminalType
    {
        get => _entity.TerminalType;
        set
        {
            // Stores the type, then its id, as the other navigation setters do.
            SetProperty(_entity.TerminalType, value, _entity, (u, n) => u.TerminalType = n);
            TerminalTypeId = value?.Id;

            // The capability flags below are computed from TerminalType.Code and have no setters
            // of their own, so they are re-announced here. Without this, bound views would keep
            // showing the flags for the old type.
            OnPropertyChanged(nameof(SupportsLocation));
            OnPropertyChanged(nameof(RequiresLocation));
            OnPropertyChanged(nameof(SupportsTerminalTemplates));
            OnPropertyChanged(nameof(RequiresSeries));
            OnPropertyChanged(nameof(SupportsTouchInterface));
            OnPropertyChanged(nameof(IsHandheld));
        }
    }

    /// <summary>
    /// Handheld terminals may have a location, but per RequiresLocation only fixed and eggHouse
    /// terminals need one.
    /// </summary>
    public bool SupportsLocation =>
        TerminalType?.Code == "fixed"
        || TerminalType?.Code == "eggHouse"
        || TerminalType?.Code == "handheld";

    public bool RequiresLocation =>
        TerminalType?.Code == "fixed"
        || TerminalType?.Code == "eggHouse";

    public bool SupportsTerminalTemplates =>
        TerminalType?.Code == "fixed"
        || TerminalType?.Code == "eggHouse";

    /// <summary>
    /// This is a negative test. With no TerminalType the code is null, which differs from
    /// "printServer", so a new terminal requires a series until a print server type is chosen.
    /// </summary>
    public bool RequiresSeries => TerminalType?.Code != "printServer";

    /// <summary>
    /// Matches SupportsTerminalTemplates case for case: only fixed and eggHouse return true, and a
    /// null type returns false.
    /// </summary>
    public bool SupportsTouchInterface =>
        TerminalType?.Code == "fixed"
        || TerminalType?.Code == "eggHouse";

    /// <summary>
    /// Also chooses the printer type in GetDocumentPrintOptions, so changing the terminal type
    /// changes how documents print.
    /// </summary>
    public bool IsHandheld => TerminalType?.Code == "handheld";

    /// <summary>
    /// Builds print settings for one document type from the first matching rule. The terminal's own
    /// pallet and packaging label settings are not consulted here.
    /// </summary>
    public PrintOptions GetDocumentPrintOptions(Guid documentTypeId)
    {
        // Handhelds print through Freedot and every other type, including a null one, prints
        // through the server. The terminal type alone decides this, whether or not a rule matches.
        var printerType = IsHandheld ? PrinterType.Freedot : PrinterType.Server;
        // Defaults used when no rule matches: an empty printer and report, no printer terminal,
        // and one copy.
        var printer = string.Empty;
        Guid? printerTerminalId = null;
        var report = string.Empty;
        var numCopies = 1;

        // Only the first rule with this document type counts, and later duplicates are ignored. An
        // empty collection yields null and leaves the defaults in place.
        var rule = TerminalDocumentTemplateRules.FirstOrDefault(x =>
            x.DocumentTypeId == documentTypeId
        );

        if (rule is not null)
        {
            // Every field comes from the rule as it stands. Its copy count is passed on without
            // the floor of one that the terminal-level counts apply.
            printer = rule.Printer;
            printerTerminalId = rule.PrinterTerminalId;
            report = rule.Report;
            numCopies = rule.NumCopies;
        }

        // Example: a handheld terminal with no matching rule gets Freedot, "", null, "", 1. A
        // fixed terminal whose rule names printer P, report R and 2 copies gets Server, P, the
        // rule's terminal id, R, 2.
        return new PrintOptions(printerType, printer, printerTerminalId, report, numCopies);
    }
}
