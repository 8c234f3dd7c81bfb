/*
 * Provides the editing logic for a single egg producer site in a WPF window. It first loads the
 * production-system and producer-type lists, then either prepares a blank active record or loads a
 * stored one, wrapping the entity in an EggProducerSiteModel that the view binds to. Edits reach
 * the view model through the model's PropertyChanged event: a new Code re-derives the production
 * system from its first character, and IsChanged decides whether Save is enabled. Save runs rule
 * validation, then a database uniqueness check on the code, and then either closes through
 * RequestClose or reloads the stored record. The navigation commands and Duplicate replace the
 * whole model, and each replacement unhooks and disposes the previous one.
 */
#nullable disable
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;
using Shared.Common.ValueObjects;

namespace Backoffice.UI.ViewModels;

public partial class EggProducerSiteDetailVM : ObservableObject
{
    //#########################
    //### PRIVATE PROPERTIES ##
    #region Private Properties
    private readonly IEggProducerSiteService _eggProducerSiteService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly ILogger<EggProducerSiteDetailVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// When true, a successful save raises RequestClose with the saved id instead of reloading the
    /// record and showing a toast.
    /// </summary>
    private readonly bool _fast;
    #endregion

    //#####################
    //### CONSTRUCTORS ####
    #region Constructors
    public EggProducerSiteDetailVM(Guid? eggProducerSiteId = null, EggProducerTypeCode? eggProducerTypeCode = null, bool fast = false)
    {
        _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<EggProducerSiteDetailVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _fast = fast;
        // The constructor does not await initialization, so it returns before the lists and record
        // are loaded; failures are handled inside InitializeAsync, which shows an error and raises
        // RequestClose.
        InitializeAsync(eggProducerSiteId, eggProducerTypeCode);
    }

    #endregion

    //#################
    //### PROPERTIES ##
    #region Properties

    public Window Window { get; set; }

    #endregion

    //######################
    //### PUBLIC EVENTS ####
    #region  Public Events

    public event Action<bool, Guid?> RequestClose;

    #endregion

    //##################################
    //### OBSERVABLES (SOURCE GEN) ####
    #region Observables (Source Gen)

    private readonly EggProducerSiteValidator _eggProducerSiteValidator = new EggProducerSiteValidator();

    /// <summary>
    /// Assigning a new model re-evaluates Delete, Duplicate and Save, since their CanExecute reads
    /// the model's Id and IsChanged. The field initializer bypasses the generated setter, so this
    /// first blank model gets no PropertyChanged subscription; one is attached only once a model is
    /// assigned through the property.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private EggProducerSiteModel eggProducerSiteModel = new EggProducerSiteModel();
    /// <summary>
    /// Filled on the UI thread by RefreshDataAsync; LoadModelFromEntity and
    /// UpdateEggProductionSystemFromCode look systems up here, so the list must be filled before a
    /// record is loaded.
    /// </summary>
    public ObservableCollection<EggProductionSystem> EggProductionSystems { get; } = [];
    public ObservableCollection<EggProducerType> EggProducerTypes { get; } = [];

    /// <summary>
    /// Set to false only when the window opens for a new record with a preset producer type.
    /// </summary>
    [ObservableProperty]
    private bool canChangeEggProducerType = true;

    partial void OnEggProducerSiteModelChanged(EggProducerSiteModel oldValue, EggProducerSiteModel newValue)
    {
        // The old model is detached and disposed so a replaced model no longer drives this view
        // model's commands.
        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= EggProducerSiteModel_PropertyChanged;
            ((IDisposable)oldValue).Dispose();
        }

        if (newValue is not null)
        {
            newValue.PropertyChanged += EggProducerSiteModel_PropertyChanged;
        }
    }
    #endregion

    //#########################################
    //### COMMANDS ( REALAY SOURCE GEN) #####
    #region Commands (RelaySourceGen)

    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        // Works on an entity built from the model's current values rather than on the model
        // itself.
        EggProducerSite eggProducerSite = EggProducerSiteModel.GetEntity();
        
        if (!ValidateInputs(eggProducerSite))
        {
            return;
        }

        // The message is picked before saving because a null Id is what marks the record as new.
        string message = eggProducerSite.Id == null ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            // The uniqueness check sits inside the try, so lookup failures reach the error dialog
            // too.
            if (!await ValidateDatabase(eggProducerSite))
            {
                return;
            }

            Guid eggProducerSiteId = await _eggProducerSiteService.SaveAsync(eggProducerSite);

            if (_fast)
            {
                RequestClose?.Invoke(true, eggProducerSiteId);
                return;
            }
            
            // Reloading replaces the model with a fresh one whose IsChanged is false, which
            // disables Save again.
            await LoadEggProducerSiteAsync(eggProducerSiteId);
            _toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            StringBuilder messageBuilder = new StringBuilder();


            // Collects every nested message: an outer save error wrapping a database error
            // produces two lines, outer first.
            while (ex != null) // essencial percorrer o Exception.InnerException
            {
                messageBuilder.AppendLine($"{ex.Message}");
                ex = ex.InnerException;
            }
            _messageDialogService.ShowError("Erro: " + messageBuilder, "Erro");
        }
    }

    /// <summary>
    /// Re-evaluated when the model is replaced and when the model reports a change to IsChanged.
    /// </summary>
    private bool CanSave() => EggProducerSiteModel.IsChanged;

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewEggProducerSite();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateEggProducerSite();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Nothing is deleted unless the user answers Yes.
        if (_messageDialogService.Show("Confirmação", "Tem a certeza que quer apagar este estabelecimento de postura?",
                MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            EggProducerSite eggProducerSite = EggProducerSiteModel.GetEntity();
            await _eggProducerSiteService.DeleteAsync(eggProducerSite);
            // After deletion the form shows a blank new record, so Id becomes null and Delete and
            // Duplicate disable.
            PrepareNewEggProducerSite();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Apagar Cliente", $"Erro ao apagar cliente: {ex.Message}");
        }
    }

    [RelayCommand]
    private async Task First()
    {
        try
        {
            EggProducerSite eggProducerSite = await _eggProducerSiteService.GetFirstAsync();
            // A null result (no records) or the record already shown leaves the current model
            // untouched, avoiding a pointless reload.
            if (eggProducerSite is not null && eggProducerSite.Id != EggProducerSiteModel.Id)
            {
                await LoadEggProducerSiteAsync(eggProducerSite.Id!.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar estabelecimento de postura");
            _messageDialogService.ShowError($"Erro ao carregar estabelecimento de postura: {ex.Message}", "Erro");
        }
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next and Previous need the current Id as their anchor, so on an unsaved record they do
        // nothing.
        if (EggProducerSiteModel.Id == null)
        {
            return;
        }

        try
        {
            EggProducerSite eggProducerSite = await _eggProducerSiteService.GetNextAsync(EggProducerSiteModel.Id.Value);
            if (eggProducerSite is not null && eggProducerSite.Id != EggProducerSiteModel.Id)
            {
                await LoadEggProducerSiteAsync(eggProducerSite.Id!.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar estabelecimento de postura");
            _messageDialogService.ShowError($"Erro ao carregar estabelecimento de postura: {ex.Message}", "Erro");
        }
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (EggProducerSiteModel.Id == null)
        {
            return;
        }

        try
        {
            EggProducerSite eggProducerSite = await _eggProducerSiteService.GetPreviousAsync(EggProducerSiteModel.Id.Value);
            if (eggProducerSite is not null && eggProducerSite.Id != EggProducerSiteModel.Id)
            {
                await LoadEggProducerSiteAsync(eggProducerSite.Id!.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar estabelecimento de postura");
            _messageDialogService.ShowError($"Erro ao carregar estabelecimento de postura: {ex.Message}", "Erro");
        }
    }

    [RelayCommand]
    private async Task Last()
    {
        try
        {
            EggProducerSite eggProducerSite = await _eggProducerSiteService.GetLastAsync();
            if (eggProducerSite is not null && eggProducerSite.Id != EggProducerSiteModel.Id)
            {
                await LoadEggProducerSiteAsync(eggProducerSite.Id!.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar estabelecimento de postura");
            _messageDialogService.ShowError($"Erro ao carregar estabelecimento de postura: {ex.Message}", "Erro");
        }
    }

    #endregion

    //################################
    //### ACTIONS (PRIVATE METHODS ) #
    #region Actions (Private Methods)
    private async Task InitializeAsync(Guid? eggProducerSiteId, EggProducerTypeCode? eggProducerTypeCode)
    {
        try
        {
            await RefreshDataAsync();

            // Without an id the window starts on a new record; with one it loads that record,
            // which throws if it is not found.
            if (eggProducerSiteId == null)
            {
                PrepareNewEggProducerSite();

                if (eggProducerTypeCode.HasValue)
                {
                    // The type is set on the model just created by PrepareNewEggProducerSite, and
                    // the selector is locked so the preset cannot be changed.
                    CanChangeEggProducerType = false;
                    EggProducerSiteModel.EggProducerTypeCode = eggProducerTypeCode.Value;
                }
            }
            else
            {
                await LoadEggProducerSiteAsync(eggProducerSiteId.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar cliente");
            _messageDialogService.ShowError($"Erro ao carregar cliente: {ex.Message}", "Erro");
            RequestClose?.Invoke(false, null);
        }
    }

    private async Task RefreshDataAsync()
    {
        // Both lists are refreshed concurrently; the producer types come from
        // EggProducerType.List() and need no service call.
        await Task.WhenAll(RefreshEggProductionSystems(), RefreshEggProducerTypes());
    }

    private async Task RefreshEggProductionSystems()
    {
        List<EggProductionSystem> eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
        // The collections are bound to the view, so clearing and refilling happens on the UI
        // thread.
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            EggProductionSystems.Clear();
            foreach (EggProductionSystem eggProductionSystem in eggProductionSystems)
            {
                EggProductionSystems.Add(eggProductionSystem);
            }
        });
    }

    private async Task RefreshEggProducerTypes()
    {
        List<EggProducerType> types = EggProducerType.List();
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            EggProducerTypes.Clear();
            foreach (EggProducerType type in types)
            {
                EggProducerTypes.Add(type);
            }
        });
    }

    private void PrepareNewEggProducerSite()
    {
        // New sites start out active.
        EggProducerSite eggProducerSite = new EggProducerSite
        {
            IsActive = true,
        };
        LoadModelFromEntity(eggProducerSite);
    }

    private void DuplicateEggProducerSite()
    {
        EggProducerSite eggProducerSite = EggProducerSiteModel.GetEntity();
        // Clearing Id makes the copy save as a new record, and clearing Code makes the user supply
        // a new code, which ValidateDatabase then requires to be unique.
        eggProducerSite.Id = null;
        eggProducerSite.Code = string.Empty;
        // Unlike LoadModelFromEntity, this neither resets IsChanged nor resolves
        // EggProductionSystem from the loaded list.
        EggProducerSiteModel = new EggProducerSiteModel(eggProducerSite);
    }

    private async Task LoadEggProducerSiteAsync(Guid eggProducerSiteId)
    {
        // Loaded with EggProducerSiteUtil.EditIncludes as the includes set.
        EggProducerSite eggProducerSite = await _eggProducerSiteService.FindByIdAsync(eggProducerSiteId, EggProducerSiteUtil.EditIncludes);
        if (eggProducerSite == null)
        {
            // Throwing lets each caller's catch show the error; during initialization this also
            // closes the window.
            throw new Exception("Estabelecimento de postura não encontrado");
        }

        LoadModelFromEntity(eggProducerSite);
    }

    protected void LoadModelFromEntity(EggProducerSite eggProducerSite)
    {
        EggProducerSiteModel eggProducerSiteModel = new EggProducerSiteModel(eggProducerSite);

        if (eggProducerSiteModel.EggProductionSystemId is not null)
        {
            // Replaces the system with the matching instance from EggProductionSystems, or with
            // null if the id is not in the list.
            eggProducerSiteModel.EggProductionSystem = EggProductionSystems.FirstOrDefault(e => e.Id == eggProducerSiteModel.EggProductionSystemId);
        }
        // IsChanged is reset after the lookup assignment, so a freshly loaded record leaves Save
        // disabled.
        eggProducerSiteModel.IsChanged = false;
        // The model is assigned only once it is complete, which also hooks its PropertyChanged and
        // disposes the previous model.
        EggProducerSiteModel = eggProducerSiteModel;
    }
    private void EggProducerSiteModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // Any edit to Code re-derives the production system.
            case nameof(EggProducerSiteModel.Code):
                UpdateEggProductionSystemFromCode();
                break;
            case nameof(EggProducerSiteModel.IsChanged):
                SaveCommand.NotifyCanExecuteChanged();
                break;
        }
    }

    protected void UpdateEggProductionSystemFromCode()
    {
        // An empty or blank code clears the production system.
        if (string.IsNullOrWhiteSpace(EggProducerSiteModel.Code))
        {
            EggProducerSiteModel.EggProductionSystem = null;
            return;
        }

        // Only the code's first character is used: a code "X0001" is looked up as "X". A null
        // result means no system matches, and the selection is cleared.
        Guid? eggProductionSystemId = EggProductionSystem.TryIdFromCode(EggProducerSiteModel.Code[..1]);
        if (eggProductionSystemId == null)
        {
            EggProducerSiteModel.EggProductionSystem = null;
            return;
        }

        // If the derived id matches the current system, nothing is reassigned.
        if (eggProductionSystemId == EggProducerSiteModel.EggProductionSystem?.Id) // Não foi alterado
        {
            return;
        }

        // The derived id must also be in the loaded list; otherwise the system is cleared instead
        // of being left stale.
        EggProductionSystem eggProductionSystem = EggProductionSystems.FirstOrDefault(s => s.Id == eggProductionSystemId);
        if (eggProductionSystem == null)
        {
            EggProducerSiteModel.EggProductionSystem = null;
            return;
        }

        EggProducerSiteModel.EggProductionSystem = eggProductionSystem;
    }

    protected bool ValidateInputs(EggProducerSite eggProducerSite)
    {
        Shared.Common.ValidationResult validationResult = _eggProducerSiteValidator.Validate(eggProducerSite, false);
        // The validator's Reason text is shown as is, and Save stops before any database call.
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase(EggProducerSite eggProducerSite)
    {
        // For a new record Id is null, so any existing site with this code is a conflict; for a
        // stored record, only a different site with the same code is.
        EggProducerSite existingEggProducerSite = await _eggProducerSiteService.FindByCodeAsync(eggProducerSite.Code);
        if (existingEggProducerSite != null && existingEggProducerSite.Id != eggProducerSite.Id)
        {
            _messageDialogService.ShowError("Código já existe", "Erro Validação");
            return false;
        }
        
        return true;
    }
    #endregion


    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => EggProducerSiteModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => EggProducerSiteModel.Id != null;
}
