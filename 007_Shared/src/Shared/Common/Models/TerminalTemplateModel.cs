/*
 * Wraps a terminal template entity and its screen links in models that read each property from the
 * wrapped entity and pass every edit to SetProperty with that entity and an assignment lambda. The
 * template model fills an observable collection of screen models from the entity's screen list
 * once, at construction, and both models expose Id as read-only.
 */
using Shared.Common.Entities;
using System.Collections.ObjectModel;

namespace Shared.Common.Models;

/// <summary>
///  Represents a terminal template.
/// </summary>
public class TerminalTemplateModel : BaseEntityModel<TerminalTemplate, TerminalTemplateModel>, IFactory<TerminalTemplate, TerminalTemplateModel>
{
    public TerminalTemplateModel() : this(new TerminalTemplate())
    {
    }

    public ObservableCollection<TerminalTemplateScreenModel> TerminalTemplateScreens { get; } = [];

    public TerminalTemplateModel(TerminalTemplate terminalTemplate) : base(terminalTemplate)
    {
        // Gives the wrapped entity an empty screen list when it has none, so the screen list never
        // starts out null before SyncCollection runs.
        _entity.TerminalTemplateScreens ??= [];
        SyncCollection(terminalTemplate.TerminalTemplateScreens, TerminalTemplateScreens);
    }

    public static TerminalTemplateModel New(TerminalTemplate e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
}

public class TerminalTemplateScreenModel : BaseEntityModel<TerminalTemplateScreen, TerminalTemplateScreenModel>, IFactory<TerminalTemplateScreen, TerminalTemplateScreenModel>
{
    public TerminalTemplateScreenModel() : this(new TerminalTemplateScreen())
    {
    }

    public TerminalTemplateScreenModel(TerminalTemplateScreen terminalTemplateScreen) : base(terminalTemplateScreen)
    {
    }

    public static TerminalTemplateScreenModel New(TerminalTemplateScreen e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? TerminalTemplateId => _entity.TerminalTemplateId;

    public Guid? TerminalScreenId => _entity.TerminalScreenId;

    public int SortOrder
    {
        get => _entity.SortOrder;
        set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n);
    }

    public TerminalScreen TerminalScreen
    {
        get => _entity.TerminalScreen;
        set
        {
            SetProperty(_entity.TerminalScreen, value, _entity, (u, n) => u.TerminalScreen = n);
            // A second SetProperty keeps the foreign key in step with the navigation object:
            // assigning null sets TerminalScreenId to null, and nameof(TerminalScreen) is passed
            // as the property name for this id change.
            SetProperty(_entity.TerminalScreenId, value?.Id, _entity, (u, n) => u.TerminalScreenId = n, nameof(TerminalScreen));
        }
    }
}
