/*
 * Backs a WPF detail window that edits one packing specification. It loads a stored spec or starts
 * a blank one, and lets the user add and remove levels and their materials through a modal
 * material dialog. It then validates the result and can save, duplicate, delete or move between
 * stored records. The commands share three pieces of state: the current PackSpecModel, the
 * SelectedPackSpecMaterial and the operation-type checkboxes, whose ticks are copied into the
 * entity only when saving. After every structural change the grouped material view is rebuilt
 * through RefreshPackSpecMaterials.
 */
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace Backoffice.UI.ViewModels;

public partial class PackSpecDetailVM : ObservableObject
{
    #region Fields

    /// <summary>
    /// Owner of the material dialogs opened by this view model; it is assigned to the dialog's
    /// Owner as is, null included.
    /// </summary>
    public Window? Window { get; set; }

    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly IPackSpecService _packSpecService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    #endregion

    #region Constructor

    /// <summary>
    /// Resolves the services, seeds an empty view so bindings have a target before data arrives,
    /// then starts InitializeAsync without awaiting it. A null id opens a blank spec and any other
    /// id loads that record. Failures during this start are shown by InitializeAsync itself,
    /// because the constructor never observes them.
    /// </summary>
    public PackSpecDetailVM(Guid? packSpecId = null)
    {
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _packSpecService = ServiceLocator.GetRequiredService<IPackSpecService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Placeholder only; it is replaced as soon as a PackSpecModel is assigned and
        // OnPackSpecModelChanged runs.
        SortedPackSpecMaterials = new ListCollectionView(new List<PackSpecMaterialModel>());

        InitializeAsync(packSpecId);
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised only by Cancel, so whatever hosts this view model can close its window.
    /// </summary>
    public event Action? RequestClose;

    #endregion

    #region Properties

    /// <summary>
    /// Assigning a new model re-evaluates Duplicate and Delete, whose CanExecute depends on the
    /// model's Id. It also triggers OnPackSpecModelChanged, which rebuilds the material view.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public PackSpecModel packSpecModel = new();

    /// <summary>
    /// The grid row the level and material commands act on, through its PackSpecLevel. Their
    /// enabled state is recomputed every time the selection changes.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemovePackSpecLevelCommand))]
    [NotifyCanExecuteChangedFor(nameof(AddPackSpecMaterialCommand))]
    [NotifyCanExecuteChangedFor(nameof(EditPackSpecMaterialCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemovePackSpecMaterialCommand))]
    public PackSpecMaterialModel? selectedPackSpecMaterial;

    /// <summary>
    /// Filled by RefreshDataAsync. LoadPackSpecAsync swaps a loaded spec's HandlingUnitType for the
    /// matching instance from this list.
    /// </summary>
    [ObservableProperty]
    public List<HandlingUnitType> handlingUnitTypes = [];

    /// <summary>
    /// One checkbox item per operation type usable in pack specs. Built once in InitializeAsync,
    /// cleared by PrepareNewPackSpecAsync, set from the record by LoadPackSpecAsync and read by
    /// Save.
    /// </summary>
    [ObservableProperty]
    public ObservableCollection<SelectableItem<OperationType>> selectableOperationTypes = [];

    /// <summary>
    /// Sorted and grouped view over the current model's materials; each refresh assigns a new
    /// instance.
    /// </summary>
    [ObservableProperty]
    public ListCollectionView sortedPackSpecMaterials;

    #endregion

    #region Handlers

    /// <summary>
    /// Runs for every model replacement (new, load, duplicate). Edits inside the same model never
    /// pass through here, so those commands call RefreshPackSpecMaterials themselves.
    /// </summary>
    partial void OnPackSpecModelChanged(PackSpecModel oldValue, PackSpecModel newValue)
    {
        RefreshPackSpecMaterials();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Assigning a new view through the generated setter raises the property change the grid
    /// rebinds to.
    /// </summary>
    private void RefreshPackSpecMaterials()
    {
        SortedPackSpecMaterials = new ListCollectionView(PackSpecModel.PackSpecMaterials);
        // Rows are sorted by LevelNumber, so materials with LevelNumber 1 come before those with
        // 2; grouping then puts them under their PackSpecLevel.
        SortedPackSpecMaterials.SortDescriptions.Add(new SortDescription(nameof(PackSpecMaterialModel.LevelNumber), System.ComponentModel.ListSortDirection.Ascending));
        SortedPackSpecMaterials.GroupDescriptions.Add(new PropertyGroupDescription(nameof(PackSpecMaterialModel.PackSpecLevel)));
    }

    /// <summary>
    /// Order matters here. The checkboxes must exist before PrepareNewPackSpecAsync or
    /// LoadPackSpecAsync set their IsSelected. HandlingUnitTypes must also be loaded before
    /// LoadPackSpecAsync looks up the spec's type.
    /// </summary>
    private async Task InitializeAsync(Guid? packSpecId)
    {
        try
        {
            var opTypes = OperationType.List().Where(x => x.CanBeUsedInPackSpec);
            SelectableOperationTypes.Clear();
            foreach (var opType in opTypes)
                SelectableOperationTypes.Add(new(opType));
            await RefreshDataAsync();
            if (packSpecId == null)
                await PrepareNewPackSpecAsync();
            else
                await LoadPackSpecAsync(packSpecId.Value);

        }
        catch (Exception ex)
        {
            // Any exception, including a record that is not found, ends here as a message instead
            // of escaping the unawaited task.
            _messageDialogService.Show(ex.Message);
        }
    }

    protected async Task RefreshDataAsync()
    {
        // The fetch runs inside the UI-thread helper, so the HandlingUnitTypes assignment and its
        // change notification happen there.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            HandlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
        });
    }

    protected async Task PrepareNewPackSpecAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // A new spec starts active, so Validate will demand levels, materials, products and
            // units before it can be saved.
            PackSpecModel = new PackSpecModel()
            {
                IsActive = true,
            };

            foreach (var item in SelectableOperationTypes)
                item.IsSelected = false;
        });
    }

    /// <summary>
    /// Turns the current record into an unsaved one. It clears the Id of the spec and of its
    /// products, levels and materials, empties Code so Validate rejects it until a new code is
    /// typed, and suffixes the name. The operation-type checkboxes are left as they are, so Save
    /// stores them with the copy. The new model has no Id, which disables Duplicate and Delete.
    /// </summary>
    protected async Task DuplicatePackSpecAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var entity = PackSpecModel.GetEntity();
            entity.Id = null;
            entity.Code = string.Empty;
            entity.Name += " (copia)";
            entity.PackSpecProducts?.ForEach(p => p.Id = null!);
            entity.PackSpecLevels?.ForEach(l =>
            {
                l.Id = null!;
                l.PackSpecMaterials?.ForEach(m => m.Id = null!);
            });

            PackSpecModel = new PackSpecModel(entity);
        });
    }

    /// <summary>
    /// The fetch with EditIncludes runs outside the UI helper; only the model assignment and
    /// checkbox updates run inside it. A missing record throws, and the caller's handler shows the
    /// message.
    /// </summary>
    protected async Task LoadPackSpecAsync(Guid seriesId)
    {
        var packSpec = await _packSpecService.FindByIdAsync(seriesId, PackSpecUtil.EditIncludes);
        if (packSpec == null)
            throw new Exception("Especificação não encontrada");
        if (packSpec.HandlingUnitTypeId != null)
            packSpec.HandlingUnitType = HandlingUnitTypes.FirstOrDefault(hut => hut.Id == packSpec.HandlingUnitTypeId);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            PackSpecModel = new PackSpecModel(packSpec);
            // The record's operation-type codes go into a set, and each checkbox is ticked only if
            // its code is in it. When the record has no operation types, every box is unticked.
            var sOps = packSpec.PackSpecOperationTypes?.Select(psot => psot.OperationTypeCode).ToHashSet() ?? [];
            foreach (var item in SelectableOperationTypes)
                item.IsSelected = sOps.Contains(item.Item.Code);
        });
    }

    /// <summary>
    /// Shows the material dialog modally. It returns the dialog's Result only when the dialog
    /// closed with true and produced one; otherwise it returns null, meaning cancelled.
    /// </summary>
    protected PackSpecMaterial? ShowPackSpecMaterialDetailWindow(PackSpecLevel packSpecLevel,
                                                                 PackSpecMaterial packSpecMaterial)
    {
        var dialog = new PackSpecMaterialDetailWindow(packSpecLevel, packSpecMaterial)
        {
            Owner = Window,
        };

        if (dialog.ShowDialog() != true || dialog.Result == null)
            return null;

        return dialog.Result;
    }

    [RelayCommand]
    protected async Task AddPackSpecLevel()
    {
        // The new level number is one more than the LevelNumber of the last material in the last
        // level. It stays 1 when there are no levels or the last level has no materials; for
        // example, if that material has LevelNumber 2, the new level gets 3.
        var lastPackSpecLevelModel = PackSpecModel.PackSpecLevels.LastOrDefault();
        var lastPackSpecMaterialModel = lastPackSpecLevelModel?.PackSpecMaterials.LastOrDefault();
        var levelNumber = 1;
        if (lastPackSpecMaterialModel != null)
            levelNumber = lastPackSpecMaterialModel.LevelNumber + 1;
        var newPackSpecLevel = new PackSpecLevel()
        {
            LevelNumber = levelNumber,
            PackSpecMaterials = [],
        };

        var newPackSpecMaterial = new PackSpecMaterial();
        newPackSpecMaterial = ShowPackSpecMaterialDetailWindow(newPackSpecLevel, newPackSpecMaterial);
        // The level is added only if the dialog returns a material, so every level created here
        // starts with exactly one material.
        if (newPackSpecMaterial == null)
            return;
        var newPackSpecLevelModel = new PackSpecLevelModel(newPackSpecLevel);
        var newPackSpecMaterialModel = new PackSpecMaterialModel(newPackSpecMaterial, newPackSpecLevelModel);
        newPackSpecLevelModel.PackSpecMaterials.Add(newPackSpecMaterialModel);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            PackSpecModel.PackSpecLevels.Add(newPackSpecLevelModel);
            RefreshPackSpecMaterials();
        });
    }

    /// <summary>
    /// Removes the selected row's whole level, with all its materials, from the model.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemovePackSpecLevel))]
    protected async Task RemovePackSpecLevel()
    {
        if (SelectedPackSpecMaterial == null)
            return;

        var packSpecLevel = SelectedPackSpecMaterial.PackSpecLevel;
        if (packSpecLevel == null)
            return;
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            PackSpecModel.PackSpecLevels.Remove(packSpecLevel);
            RefreshPackSpecMaterials();
        });
    }

    /// <summary>
    /// Enabled only when a row is selected and that row belongs to a level.
    /// </summary>
    protected bool CanRemovePackSpecLevel()
    {
        if (SelectedPackSpecMaterial == null)
            return false;

        if (SelectedPackSpecMaterial.PackSpecLevel == null)
            return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanAddPackSpecMaterial))]
    protected async Task AddPackSpecMaterial()
    {
        if (SelectedPackSpecMaterial == null)
            return;

        var packSpecLevel = SelectedPackSpecMaterial.PackSpecLevel;
        if (packSpecLevel == null)
            return;

        // The dialog gets the level's entity and a fresh material. Cancelling leaves the model
        // unchanged.
        var newPackSpecMaterial = ShowPackSpecMaterialDetailWindow(packSpecLevel.GetEntity(), new PackSpecMaterial());
        if (newPackSpecMaterial == null)
            return;
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var newPackSpecMaterialModel = new PackSpecMaterialModel(newPackSpecMaterial, packSpecLevel);
            packSpecLevel.PackSpecMaterials.Add(newPackSpecMaterialModel);
            RefreshPackSpecMaterials();
        });
    }

    /// <summary>
    /// Same condition as CanRemovePackSpecLevel: a selected row that belongs to a level.
    /// </summary>
    protected bool CanAddPackSpecMaterial()
    {
        if (SelectedPackSpecMaterial == null)
            return false;

        if (SelectedPackSpecMaterial.PackSpecLevel == null)
            return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEditPackSpecMaterial))]
    protected async Task EditPackSpecMaterial()
    {
        if (SelectedPackSpecMaterial == null)
            return;

        var packSpecLevel = SelectedPackSpecMaterial.PackSpecLevel;
        if (packSpecLevel == null)
            return;

        // The dialog works on clones of the level and material entities, so changes made in it do
        // not reach the model when it is cancelled.
        var dialog = new PackSpecMaterialDetailWindow(packSpecLevel.GetEntity().GetClone(),
                                                      SelectedPackSpecMaterial.GetEntity().GetClone())
        {
            Owner = Window
        };
        if (dialog.ShowDialog() != true || dialog.Result == null)
            return;
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The edited row replaces the old one at the same position, keeping its order among
            // its siblings. If the selected material is no longer in that level, nothing changes.
            var index = packSpecLevel.PackSpecMaterials.IndexOf(SelectedPackSpecMaterial);
            if (index < 0)
                return;
            packSpecLevel.PackSpecMaterials.RemoveAt(index);
            var editedPackSpecMaterialModel = new PackSpecMaterialModel(dialog.Result, packSpecLevel);
            packSpecLevel.PackSpecMaterials.Insert(index, editedPackSpecMaterialModel);
            RefreshPackSpecMaterials();
            // Selects the new model, because the previously selected object is no longer in the
            // list.
            SelectedPackSpecMaterial = editedPackSpecMaterialModel;
        });
    }

    protected bool CanEditPackSpecMaterial()
    {
        if (SelectedPackSpecMaterial == null)
            return false;

        if (SelectedPackSpecMaterial.PackSpecLevel == null)
            return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanRemovePackSpecMaterial))]
    protected async Task RemovePackSpecMaterial()
    {
        // The command's CanExecute also requires at least two materials in the level; this guard
        // checks only the selection and its level.
        if (!CanRemovePackSpecLevel())
            return;
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The null-forgiving operators rest on the guard just above.
            SelectedPackSpecMaterial!.PackSpecLevel!.PackSpecMaterials.Remove(SelectedPackSpecMaterial);
            RefreshPackSpecMaterials();
        });
    }

    protected bool CanRemovePackSpecMaterial()
    {
        if (SelectedPackSpecMaterial == null)
            return false;

        var packSpecLevel = SelectedPackSpecMaterial.PackSpecLevel;
        if (packSpecLevel == null)
            return false;

        // Keeps at least one material in each level: with one material this returns false, and the
        // whole level has to be removed instead.
        if (packSpecLevel.PackSpecMaterials.Count <= 1)
            return false;

        return true;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, so only one message is shown. Code, name
    /// and handling unit type are always required. Levels, materials, products and units of measure
    /// are checked only for an active spec, so an inactive spec can be saved with no levels.
    /// </summary>
    protected bool Validate()
    {
        if (string.IsNullOrWhiteSpace(PackSpecModel.Code))
        {
            _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
            return false;
        }

        if (string.IsNullOrWhiteSpace(PackSpecModel.Name))
        {
            _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
        }

        if (PackSpecModel.HandlingUnitType == null)
        {
            _messageDialogService.Show("Tipo de Unidade de Manuseamento inválida ou vazia", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
        }

        if (PackSpecModel.IsActive)
        {
            if (PackSpecModel.PackSpecLevels == null || PackSpecModel.PackSpecLevels.Count == 0)
            {
                _messageDialogService.Show("Deve existir pelo menos um nível de especificação", "Erro Validação", icon: MessageDialogIcon.Error);
                return false;
            }
            if (PackSpecModel.PackSpecLevels.Any(level => level.PackSpecMaterials == null || level.PackSpecMaterials.Count == 0))
            {
                _messageDialogService.Show("Deve existir pelo menos um material por nível de especificação", "Erro Validação", icon: MessageDialogIcon.Error);
                return false;
            }
            // A material fails this check when its Product is null or has no Id.
            if (PackSpecModel.PackSpecLevels.Any(level => level.PackSpecMaterials.Any(material => material.Product == null || material.Product.Id == null)))
            {
                _messageDialogService.Show("Todos os materiais devem ter um produto associado", "Erro Validação", icon: MessageDialogIcon.Error);
                return false;
            }
            if (PackSpecModel.PackSpecLevels.Any(level => level.PackSpecMaterials.Any(material => material.UOM == null || material.UOM.Id == null)))
            {
                _messageDialogService.Show("Todos os materiais devem ter uma unidade de medida associada", "Erro Validação", icon: MessageDialogIcon.Error);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// A record with the same code fails the check only when it is a different record. For a new
    /// spec with a null Id, any existing record with that code fails.
    /// </summary>
    protected async Task<bool> ValidateDatabase()
    {
        //verify code
        var packSpecWithCode = await _packSpecService.FindByCodeAsync(PackSpecModel.Code);
        if (packSpecWithCode != null && packSpecWithCode.Id != PackSpecModel.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
        }
        return true;
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    [RelayCommand]
    public async Task Save()
    {
        // Local checks run first, so the database lookup happens only for a locally valid spec.
        if (Validate() == false)
            return;

        if (!await ValidateDatabase())
            return;
        var packSpec = PackSpecModel.GetEntity();

        // The operation types come from the checkboxes and replace whatever the entity carried.
        // PackSpecId stays null for a spec not yet stored.
        packSpec.PackSpecOperationTypes = [.. SelectableOperationTypes.Where(x => x.IsSelected).Select(x => new PackSpecOperationType()
        {
            PackSpecId = packSpec.Id,
            OperationTypeCode = x.Item.Code,
        })];

        // The message is chosen before saving, because the Id is null only for a new record.
        var createMsg = packSpec.Id == null ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            var id = await _packSpecService.SaveAsync(packSpec);
            // Reloads by the returned id so the model picks up the stored Ids, which also enables
            // Duplicate and Delete.
            await LoadPackSpecAsync(id);
            _messageDialogService.Show(createMsg, "Successo", icon: MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            StringBuilder sbErrMessage = new();
            // Walks the InnerException chain and writes each message on its own line.
            for (var ex2 = ex; ex2 != null; ex2 = ex2.InnerException)
                sbErrMessage.AppendLine(ex2.Message);

            _messageDialogService.ShowError("Erro: " + sbErrMessage, "Erro");
        }
    }

    [RelayCommand]
    private async Task New()
    {
        // Replaces the current model with a blank one without asking, so unsaved edits are
        // dropped.
        await PrepareNewPackSpecAsync();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private async Task Duplicate()
    {
        await DuplicatePackSpecAsync();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        var res = _messageDialogService.Show(
                "Tem a certeza que quer apagar esta especificação?",
                    "Confirmação",
                    MessageDialogButton.YesNo,
                        MessageDialogIcon.Warning
                    );
        // Any answer other than Yes leaves the record untouched.
        if (res != MessageDialogResult.Yes)
            return;
        try
        {
            await _packSpecService.DeleteAsync(PackSpecModel.GetEntity());
            // After a successful delete, the window shows a blank new spec.
            await PrepareNewPackSpecAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Erro ao apagar série: " + ex.Message, "Apagar Série", icon: MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task First()
    {
        var firstPackSpec = await _packSpecService.GetFirstAsync();
        // Loads the first record only when one exists and it is not already shown; the same rule
        // applies to the other navigation commands.
        if (firstPackSpec != null && firstPackSpec.Id != PackSpecModel.Id)
            await LoadPackSpecAsync((Guid)firstPackSpec.Id!);
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next and Previous need a stored current record as their anchor, so on an unsaved spec
        // they do nothing.
        if (!PackSpecModel.Id.HasValue)
            return;
        var nextPackSpec = await _packSpecService.GetNextAsync((Guid)this.PackSpecModel.Id);
        if (nextPackSpec != null && nextPackSpec.Id != PackSpecModel.Id)
            await LoadPackSpecAsync((Guid)nextPackSpec.Id!);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (!PackSpecModel.Id.HasValue)
            return;
        var previousPackSpec = await _packSpecService.GetPreviousAsync((Guid)this.PackSpecModel.Id);
        if (previousPackSpec != null && previousPackSpec.Id != PackSpecModel.Id)
            await LoadPackSpecAsync((Guid)previousPackSpec.Id!);
    }

    [RelayCommand]
    private async Task Last()
    {
        // Loads the last record only when one exists and it differs from the one being shown.
        var lastPackSpec = await _packSpecService.GetLastAsync();
        if (lastPackSpec != null && lastPackSpec.Id != PackSpecModel.Id)
            await LoadPackSpecAsync((Guid)lastPackSpec.Id!);
    }

    #endregion

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => PackSpecModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => PackSpecModel.Id != null;
}
