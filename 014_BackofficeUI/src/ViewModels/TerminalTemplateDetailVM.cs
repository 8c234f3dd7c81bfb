/*
 * Drives a WPF detail screen for editing one terminal template: its model and the ordered list of
 * terminal screens chosen for it. Screens move between an available list and a chosen list, by
 * drag and drop or by double-click; the available list is shown through a view sorted by screen
 * name. Loading fills the chosen list first and then rebuilds the available list from the active
 * screens not already chosen, so one screen does not sit in both lists. Saving writes each chosen
 * item's position into SortOrder, stores the template and reloads it from the service; Delete and
 * New reset to a blank template.
 */
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using GongSolutions.Wpf.DragDrop;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class TerminalTemplateDetailVM : CommunityToolkit.Mvvm.ComponentModel.ObservableObject, IDropTarget
{
    private readonly IMessageDialogService _messageDialogService;
    private readonly ITerminalTemplateService _terminalTemplateService;
    private readonly ITerminalScreenService _terminalScreenService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public Window Window { get; set; }

    #region Observable Properties

    /// <summary>
    /// Replacing the model re-queries CanExecute for Duplicate and Delete, which both depend on
    /// whether the model's Id is null.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private TerminalTemplateModel terminalTemplateModel = new TerminalTemplateModel();

    [ObservableProperty]
    public ObservableCollection<TerminalTemplateScreen> availableTerminalTemplateScreens = new ObservableCollection<TerminalTemplateScreen>();

    [ObservableProperty]
    public ObservableCollection<TerminalTemplateScreen> chosenTerminalTemplateScreens = new ObservableCollection<TerminalTemplateScreen>();

    /// <summary>
    /// Sorted view over AvailableTerminalTemplateScreens; the constructor sets its Source and its
    /// sort on the TerminalScreen.Name property path.
    /// </summary>
    [ObservableProperty]
    public CollectionViewSource availableTerminalTemplateScreensView;

    [ObservableProperty]
    public TerminalTemplateScreen selectedAvailableTerminalTemplateScreen;

    [ObservableProperty]
    public TerminalTemplateScreen selectedChosenTerminalTemplateScreen;

    #endregion

    /// <summary>
    /// Each service is resolved through the service locator, so an unregistered one makes
    /// construction throw.
    /// </summary>
    public TerminalTemplateDetailVM(Guid? terminalTemplateId = null)
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _terminalTemplateService = ServiceLocator.GetRequiredService<ITerminalTemplateService>();
        _terminalScreenService = ServiceLocator.GetRequiredService<ITerminalScreenService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        this.AvailableTerminalTemplateScreensView = new CollectionViewSource();
        this.AvailableTerminalTemplateScreensView.SortDescriptions.Add(new System.ComponentModel.SortDescription($"{nameof(TerminalTemplateScreen.TerminalScreen)}.{nameof(TerminalScreen.Name)}", System.ComponentModel.ListSortDirection.Ascending));
        this.AvailableTerminalTemplateScreensView.Source = AvailableTerminalTemplateScreens;
        // Not awaited, so the constructor returns before any data arrives; failures during loading
        // are reported by InitializeAsync's own catch.
        InitializeAsync(terminalTemplateId);
    }

    /// <summary>
    /// Sets the allowed effect while dragging: data that is not a TerminalTemplateScreen, or a drag
    /// from another drag-drop context, gets None; otherwise the result is Move, with a highlight
    /// adorner when the target is not the available list.
    /// </summary>
    void IDropTarget.DragOver(IDropInfo dropInfo)
    {
        var sourceItem = dropInfo.Data as TerminalTemplateScreen;
        var targetItem = dropInfo.Data as TerminalTemplateScreen;

        if (sourceItem == null || targetItem == null)
        {
            dropInfo.Effects = DragDropEffects.None;
            return;
        }

        // Verifica se o item é do mesmo grid
        if (sourceItem != targetItem)
        {
            dropInfo.Effects = DragDropEffects.None;
            return;
        }

        // Verifica se o arraste não está acontecendo no mesmo grid
        if (!dropInfo.IsSameDragDropContextAsSource)
        {
            dropInfo.Effects = DragDropEffects.None;
            return;
        }

        // A grid bound through a view reports a ListCollectionView as its target, so the
        // underlying collection is unwrapped before it is compared by reference with
        // AvailableTerminalTemplateScreens.
        ObservableCollection<TerminalTemplateScreen> targetCollection;
        if (dropInfo.TargetCollection is ListCollectionView targetListCollectionView)
        {
            targetCollection = targetListCollectionView.SourceCollection as ObservableCollection<TerminalTemplateScreen>;
        }
        else
        {
            targetCollection = dropInfo.TargetCollection as ObservableCollection<TerminalTemplateScreen>;
        }

        if (targetCollection == AvailableTerminalTemplateScreens)
        {
            // Dropping the available list onto itself is refused, since that list is displayed in
            // name order.
            if (dropInfo.VisualTarget == dropInfo.DragInfo.VisualSource)
            {
                dropInfo.Effects = DragDropEffects.None;
                return;
            }
        }
        else
        {
            dropInfo.DropTargetAdorner = DropTargetAdorners.Highlight;
        }

        dropInfo.Effects = DragDropEffects.Move;
    }

    /// <summary>
    /// Moves the dragged item: it is removed from its source collection, unwrapped from a view if
    /// needed, and inserted into the target collection at the drop position.
    /// </summary>
    void IDropTarget.Drop(IDropInfo dropInfo)
    {
        var sourceItem = dropInfo.Data as TerminalTemplateScreen;
        var targetItem = dropInfo.Data as TerminalTemplateScreen;

        if (sourceItem == null || targetItem == null)
        {
            dropInfo.Effects = DragDropEffects.None;
            return;
        }

        // Verifica se o item é do mesmo grid
        if (sourceItem != targetItem)
        {
            return;
        }

        ObservableCollection<TerminalTemplateScreen> sourceCollection;
        if (dropInfo.DragInfo.SourceCollection is ListCollectionView sourceListCollectionView)
        {
            sourceCollection = sourceListCollectionView.SourceCollection as ObservableCollection<TerminalTemplateScreen>;
        }
        else
        {
            sourceCollection = dropInfo.DragInfo.SourceCollection as ObservableCollection<TerminalTemplateScreen>;
        }

        ObservableCollection<TerminalTemplateScreen> targetCollection;
        if (dropInfo.TargetCollection is ListCollectionView targetListCollectionView)
        {
            targetCollection = targetListCollectionView.SourceCollection as ObservableCollection<TerminalTemplateScreen>;
        }
        else
        {
            targetCollection = dropInfo.TargetCollection as ObservableCollection<TerminalTemplateScreen>;
        }

        // If either side is not an ObservableCollection of screens, nothing is moved.
        if (sourceCollection == null || targetCollection == null)
        {
            return;
        }

        var sourceIndex = sourceCollection.IndexOf(sourceItem);
        sourceCollection.Remove(sourceItem);

        var insertIndex = dropInfo.InsertIndex;
        // Removing first shifts later indices down by one within the same list. Example: chosen
        // list [A,B,C], A (index 0) dropped at insert index 2, between B and C; after removal the
        // list is [B,C], so the index becomes 1, giving [B,A,C].
        if (sourceCollection == targetCollection && sourceIndex >= 0 && sourceIndex < insertIndex)
        {
            insertIndex--;
        }

        // Without an adorner the item is appended at the end.
        if (dropInfo.DropTargetAdorner == null)
        {
            targetCollection.Add(sourceItem);
        }
        else
        {
            if (dropInfo.InsertPosition == RelativeInsertPosition.BeforeTargetItem)
            {
                targetCollection.Insert(insertIndex, sourceItem);
            }
            else
            {
                targetCollection.Insert(insertIndex, sourceItem);
            }
        }
    }

    #region Observer Methods

    /// <summary>
    /// Available screens are loaded first, then either a blank template or the stored one; any
    /// exception is shown as a message, because the constructor does not await this task.
    /// </summary>
    private async Task InitializeAsync(Guid? terminalTemplateId)
    {
        try
        {
            await RefreshDataAsync();

            if (terminalTemplateId == null)
            {
                await PrepareNewTerminalTemplateAsync();
                return;
            }
            await LoadTerminalTemplateAsync(terminalTemplateId.Value);
        }
        catch (Exception e)
        {
            _messageDialogService.Show(e.Message);
        }
    }

    private async Task RefreshDataAsync()
    {
        await Task.WhenAll([
            RefreshAvailableTerminalTemplateScreensAsync(),
        ]);
    }

    /// <summary>
    /// Runs on the UI thread because it clears and refills a bound collection. Screens whose Id
    /// already matches a chosen item's TerminalScreenId are excluded, and so are inactive screens;
    /// each screen that remains gets a new TerminalTemplateScreen wrapper. Example: with screen 5
    /// chosen and screens 4, 5 and 6 returned, where 6 is inactive, only 4 is listed.
    /// </summary>
    private Task RefreshAvailableTerminalTemplateScreensAsync()
    {
        return _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var availableResources = (await _terminalScreenService.GetAllAsync()).Where(ts => !ChosenTerminalTemplateScreens.Any(tts => tts.TerminalScreenId == ts.Id)).Where(ts => ts.IsActive).ToList();

            AvailableTerminalTemplateScreens.Clear();
            foreach (var availableResource in availableResources)
            {
                var newTerminalTemplateScreen = new TerminalTemplateScreen
                {
                    TerminalScreenId = availableResource.Id,
                    TerminalScreen = availableResource,
                };
                AvailableTerminalTemplateScreens.Add(newTerminalTemplateScreen);
            }
        });
    }

    /// <summary>
    /// The chosen list is cleared before the refresh, so every active screen comes back into the
    /// available list.
    /// </summary>
    private async Task PrepareNewTerminalTemplateAsync()
    {
        TerminalTemplateModel = new TerminalTemplateModel();
        ChosenTerminalTemplateScreens.Clear();
        await RefreshAvailableTerminalTemplateScreensAsync();
    }

    /// <summary>
    /// Clearing the Id makes the next Save create a new record under the suffixed name, while the
    /// chosen screens stay in place to be saved with it; the null Id also disables Duplicate and
    /// Delete.
    /// </summary>
    private void DuplicateTerminalTemplate()
    {
        var terminalTemplate = TerminalTemplateModel.GetEntity();
        terminalTemplate.Id = null;
        terminalTemplate.Name = terminalTemplate.Name + " (copia)";

        TerminalTemplateModel = new TerminalTemplateModel(terminalTemplate);
    }

    /// <summary>
    /// Fetches the template together with its screen links and each link's TerminalScreen, and
    /// throws when none is found. Only links whose screen is present and active are kept, ordered
    /// by SortOrder. If TerminalTemplateScreens is null, the chosen list keeps its previous
    /// contents. The available list is rebuilt afterwards because it depends on the chosen list.
    /// </summary>
    protected async Task LoadTerminalTemplateAsync(Guid terminalTemplateId)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var terminalTemplate = await _terminalTemplateService.FindByIdAsync(terminalTemplateId, [
                nameof(TerminalTemplate.TerminalTemplateScreens),
                $"{nameof(TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}",
            ]);
            if (terminalTemplate is null)
            {
                throw new Exception($"Modelo de terminal não encontrado");
            };

            TerminalTemplateModel = new TerminalTemplateModel(terminalTemplate);

            if (terminalTemplate.TerminalTemplateScreens is not null)
            {
                var sortedTerminalTemplateScreens = terminalTemplate.TerminalTemplateScreens.Where(tts => tts.TerminalScreen != null && tts.TerminalScreen.IsActive).OrderBy(tts => tts.SortOrder);
                ChosenTerminalTemplateScreens.Clear();
                foreach (var chosenTerminalTemplateScreen in sortedTerminalTemplateScreens)
                {
                    ChosenTerminalTemplateScreens.Add(chosenTerminalTemplateScreen);
                }
            }
        });
        await RefreshAvailableTerminalTemplateScreensAsync();
    }
    /// <summary>
    /// The name must not be blank; otherwise a warning is shown and Save stops.
    /// </summary>
    protected async Task<bool> Validate()
    {
        if (string.IsNullOrWhiteSpace(TerminalTemplateModel.Name))
        {
            _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }
        return await Task.FromResult<bool>(true);
    }

    #endregion

    #region Commands

    /// <summary>
    /// Moves the selected available item to the end of the chosen list; nothing happens when no row
    /// is selected.
    /// </summary>
    [RelayCommand]
    protected void AvailableGridDoubleClick()
    {
        if (SelectedAvailableTerminalTemplateScreen == null)
        {
            return;
        }
        ChosenTerminalTemplateScreens.Add(SelectedAvailableTerminalTemplateScreen);
        AvailableTerminalTemplateScreens.Remove(SelectedAvailableTerminalTemplateScreen);
    }

    /// <summary>
    /// Moves the selected chosen item back; the available view places it by name.
    /// </summary>
    [RelayCommand]
    protected void ChosenGridDoubleClick()
    {
        if (SelectedChosenTerminalTemplateScreen == null)
        {
            return;
        }
        AvailableTerminalTemplateScreens.Add(SelectedChosenTerminalTemplateScreen);
        ChosenTerminalTemplateScreens.Remove(SelectedChosenTerminalTemplateScreen);
    }

    /// <summary>
    /// Each chosen item's SortOrder is set to its index, so the on-screen order is what gets
    /// stored: [X,Y,Z] becomes 0, 1 and 2. The items themselves are modified, not copies.
    /// </summary>
    [RelayCommand]
    public async Task Save()
    {
        if (!await Validate())
            return;

        var terminalTemplate = TerminalTemplateModel.GetEntity();
        terminalTemplate.TerminalTemplateScreens = ChosenTerminalTemplateScreens.Select((item, index) =>
        {
            item.SortOrder = index;
            return item;
        }).ToList();

        // Decided before saving, because a new record has a null Id until SaveAsync returns one.
        var message = terminalTemplate.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var id = await _terminalTemplateService.SaveAsync(terminalTemplate);
            // Reloading by the returned id refreshes the model, now with an Id, and both lists
            // from storage.
            await LoadTerminalTemplateAsync(id);
            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            var sb = new StringBuilder();

            // Walks the InnerException chain, so every wrapped error's message appears on its own
            // line.
            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException;
            }

            _messageDialogService.ShowError("Erro: " + sb?.ToString(), "Erro");
        }
    }

    [RelayCommand]
    private async Task New()
    {
        await PrepareNewTerminalTemplateAsync();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateTerminalTemplate();
    }

    /// <summary>
    /// Asks for confirmation first; after a successful delete the screen resets to a blank
    /// template, while on failure a warning is shown and the current record stays loaded.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        if (_messageDialogService.Show("Tem a certeza que quer apagar este modelo?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes) return;

        try
        {
            await _terminalTemplateService.DeleteAsync(TerminalTemplateModel.GetEntity());
            await PrepareNewTerminalTemplateAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Apagar Modelo de Terminal", $"Erro ao apagar modelo: {ex.Message}", MessageDialogButton.OK, MessageDialogIcon.Warning);
        }
    }

    /// <summary>
    /// First and Last skip the reload when the result is already the record on screen.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        var first = await _terminalTemplateService.GetFirstAsync();
        if (first == null || first.Id == TerminalTemplateModel.Id) return;
        await LoadTerminalTemplateAsync(first.Id!.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next and Previous need a stored Id, so they do nothing for an unsaved template.
        if (TerminalTemplateModel.Id == null) return;
        var next = await _terminalTemplateService.GetNextAsync(TerminalTemplateModel.Id.Value);
        if (next == null || next.Id == TerminalTemplateModel.Id) return;
        await LoadTerminalTemplateAsync(next.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (TerminalTemplateModel.Id == null) return;
        var previous = await _terminalTemplateService.GetPreviousAsync(TerminalTemplateModel.Id.Value);
        if (previous == null || previous.Id == TerminalTemplateModel.Id) return;
        await LoadTerminalTemplateAsync(previous.Id!.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        var last = await _terminalTemplateService.GetLastAsync();
        if (last == null || last.Id == TerminalTemplateModel.Id) return;
        await LoadTerminalTemplateAsync(last.Id!.Value);
    }
    #endregion

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => TerminalTemplateModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => TerminalTemplateModel.Id != null;
}
