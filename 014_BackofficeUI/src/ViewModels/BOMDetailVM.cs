/*
 * Edits one bill of materials and its lines inside a dialog window, then hands the result back
 * through RequestClose. The constructor resolves its services and starts initialization.
 * Initialization either prepares a new BOM or wraps the given one in a BOMModel. Lines are added
 * and edited through BOMLineDetailDialog, and removed from the same Lines collection. SaveCommand
 * is enabled only while the model reports IsChanged, tracked by a PropertyChanged subscription
 * that follows whichever model is current. Save validates the entity before raising
 * RequestClose(true, entity); cancel and a failed initialization raise RequestClose(false, null).
 */
using System.ComponentModel;
using System.Windows;

using Backoffice.UI.Views;

using CloneExtensions;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class BOMDetailVM : ObservableObject
{
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly BomValidator _bomValidator = new();

    /// <summary>
    /// Listeners get true with the built entity after a successful save, and false with null on
    /// cancel or when initialization throws.
    /// </summary>
    public event Action<bool, BOM?> RequestClose;


    /// <summary>
    /// Assigning a new model re-evaluates SaveCommand, and OnBomModelChanged moves the change
    /// subscription onto it.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private BOMModel bomModel = new();

    /// <summary>
    /// A selection change re-evaluates the edit and remove commands, so they are enabled only while
    /// a line is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditBOMLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveBOMLineCommand))]
    private BOMLineModel selectedBOMLine;

    /// <summary>
    /// Becomes the Owner of each line detail dialog.
    /// </summary>
    public Window Window { get; set; }

    public BOMDetailVM(BOM bom = null)
    {
        this._messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        this._uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // The task is not awaited, because InitializeAsync catches its own exceptions and reports
        // them through the dialog service and RequestClose.
        InitializeAsync(bom);
    }

    private async Task InitializeAsync(BOM bom)
    {
        try
        {
            await RefreshDataAsync();

            // A null argument means a new BOM, which starts with BaseQuantity 1 and IsActive true.
            if (bom == null)
            {
                PrepareNewBom();
                return;
            }
            LoadBom(bom);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError("Erro ao inicializar: " + ex.Message, "Erro Inicialização");
            RequestClose?.Invoke(false, null);

        }
    }


    protected async Task RefreshDataAsync()
    {
        var taskList = new List<Task>
        {

        };

        await Task.WhenAll(taskList);
    }

    protected void PrepareNewBom()
    {

        BomModel = new BOMModel(new BOM())
        {
            BaseQuantity = 1,
            IsActive = true
        };
    }

    protected void LoadBom(BOM bom)
    {
        BomModel = new BOMModel(bom);
    }

    /// <summary>
    /// Unhooking the replaced model keeps it from re-evaluating SaveCommand after it has been
    /// swapped out.
    /// </summary>
    partial void OnBomModelChanged(BOMModel oldValue, BOMModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= BomModel_PropertyChanged;
            ((IDisposable)oldValue)?.Dispose();
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += BomModel_PropertyChanged;
        }
    }

    private void BomModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only IsChanged is relevant, since it is the one property CanSave reads.
        if (e.PropertyName == nameof(BOMModel.IsChanged))
        {
            SaveCommand.NotifyCanExecuteChanged();
        }
    }

    private BOMLine? ShowBomLineDetailDialog(BOMLine bomLine = null)
    {
        // The dialog receives the distinct product ids already present on the BOM's lines.
        var usedProductId = BomModel.Lines.Select(l => l.Product.Id.Value).Distinct().ToList();

        var detailDialog = new BOMLineDetailDialog(usedProductId, bomLine);

        detailDialog.Owner = Window;
        bool? res = detailDialog.ShowDialog();

        // Closing the dialog without confirming, or confirming with no result, both come back as
        // null, and callers then leave Lines unchanged.
        if (res == null || res == false || detailDialog.Result == null)
        {
            return null;
        }

        return detailDialog.Result;
    }

    [RelayCommand]
    private void AddBOMLine()
    {
        var result = ShowBomLineDetailDialog();

        if (result == null)
        {
            return;
        }

        var bomLineModel = new BOMLineModel(result);
        
        this.BomModel.Lines.Add(bomLineModel);
    }

    [RelayCommand]
    protected void GridDoubleClick()
    {
        EditBOMLine();
    }

    [RelayCommand(CanExecute = nameof(CanEditBOMLine))]
    private void EditBOMLine()
    {
        if (SelectedBOMLine == null)
            return;

        // The dialog works on a clone, so a cancelled edit leaves the selected line as it was. A
        // confirmed edit replaces the line at the same position.
        var bomLineCopy = SelectedBOMLine.GetEntity().GetClone();
        
        var result = ShowBomLineDetailDialog(bomLineCopy);

        if (result == null)
        {
            return;
        }

        var bomLineModel = new BOMLineModel(result);

        // If the selected line is no longer in Lines, IndexOf returns -1 and nothing is replaced.
        var index = this.BomModel.Lines.IndexOf(SelectedBOMLine);

        if (index != -1)
        {
            this.BomModel.Lines[index] = bomLineModel;
        }
    }

    private bool CanEditBOMLine()
    {
        return SelectedBOMLine != null;
    }


    [RelayCommand(CanExecute = nameof(CanRemoveBOMLine))]
    private void RemoveBOMLine()
    {
        if (SelectedBOMLine == null)
            return;

        this.BomModel.Lines.Remove(SelectedBOMLine);
    }

    private bool CanRemoveBOMLine()
    {
        return SelectedBOMLine != null;
    }

    protected bool Validate(BOM bom)
    {
        var res = _bomValidator.Validate(bom);

        if (!res.IsValid)
        {
            _messageDialogService.ShowError(res.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save()
    {
        BOM ent = BomModel.GetEntity();

        // On a validation failure the reason is shown, no event is raised, and the dialog stays
        // open.
        if (!Validate(ent))
            return;

        RequestClose?.Invoke(true, ent);
    }

    private bool CanSave()
    {
        return BomModel.IsChanged;
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
