/*
 * Backs a window for viewing and editing one handling unit type at a time. It loads a record by id
 * or starts a blank active one, and offers commands to save, create, duplicate, delete and step
 * through records. Every path that changes the shown record replaces the whole
 * HandlingUnitTypeModel, so Duplicate and Delete re-check whether they can run. Errors are
 * reported through the message dialog service rather than thrown to the view.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Models;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Text.Json;
using Backoffice.UI.Views;
using Microsoft.Win32;
using CommunityToolkit.Mvvm.Messaging;

namespace Backoffice.UI.ViewModels
{
  public partial class HandlingUnitTypeDetailVM : ObservableObject
  {
    // Services
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly IMessageDialogService _messageDialogService;

    // Window
    public Window Window { get; set; }

    // Properties
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private HandlingUnitTypeModel handlingUnitTypeModel = new HandlingUnitTypeModel();

    /// <summary>
    /// Until initialization finishes, the view sees the empty model from the field initializer. A
    /// null id opens a new record, and any other id loads that record.
    /// </summary>
    public HandlingUnitTypeDetailVM(Guid? handlingUnitTypeId = null)
    {
      _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
      _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

      // The load starts without being awaited, so the constructor returns at once. InitializeAsync
      // catches its own exceptions, including a missing record, and shows them in a dialog.
      _ = InitializeAsync(handlingUnitTypeId);
    }

    private async Task InitializeAsync(Guid? handlingUnitTypeId)
    {
      try
      {
        // Quando não tiver valor
        if (handlingUnitTypeId == null)
        {
          PrepareNewHandlingUnitType();          
          return;
        }

        // Carregar dados
        await LoadHandlingUnitTypeAsync((Guid)handlingUnitTypeId);
      }
      catch (Exception ex)
      {
        _messageDialogService.Show(ex.Message, "Error - HandlingUnitDetailVM.InitializeAsync");
      }
    }

    // Prepara para adicionar um novo objeto
    protected void PrepareNewHandlingUnitType()
    {
      // The new model has IsActive set and no Id, so Duplicate and Delete stay disabled until it
      // is saved.
      HandlingUnitTypeModel = new HandlingUnitTypeModel()
      {
        IsActive = true
      };
    }

    // Duplicar o objeto (pesquisado anteriormente)
    protected void DuplicateHandlingUnitType()
    {
      // Obter entidade original
      var entity = HandlingUnitTypeModel.GetEntity();

      // ID sempre a NULL quando duplicado
      entity.Id = null;

      // Reset do código
      entity.Code = string.Empty;

      // Nome
      entity.Name = entity.Name + " (copia)";

      // The copy has no Id, so the next save creates a new record. Its empty code makes Validate
      // refuse that save until a code is entered. For example, the name "Palete" becomes "Palete
      // (copia)".
      HandlingUnitTypeModel = new HandlingUnitTypeModel(entity);
    }

    protected async Task LoadHandlingUnitTypeAsync(Guid handlingUnitTypeId)
    {
      var entity = await _handlingUnitTypeService.FindByIdAsync(handlingUnitTypeId);

      if (entity is null) throw new Exception("Unidade de Manuseamento não encontrada");

      HandlingUnitTypeModel = new HandlingUnitTypeModel(entity);
    }

    /// <summary>
    /// Checks the code before the name and reports only the first failure, so a record with both
    /// empty shows only the code error.
    /// </summary>
    protected bool Validate()
    {
      if (string.IsNullOrWhiteSpace(HandlingUnitTypeModel.Code))
      {
        _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
        return false;
      }

      if (string.IsNullOrWhiteSpace(HandlingUnitTypeModel.Name))
      {
        _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
        return false;
      }

      return true;
    }

    protected async Task<bool> ValidateDatabase()
    {
      // Always completes with true, so Save never stops at this step.
      return await Task.FromResult(true);
    }

    [RelayCommand]
    public async Task Save()
    {
      // Validar os dados
      if (!Validate()) return;

      if (!await ValidateDatabase()) return;

      // Obter entidade
      var entity = HandlingUnitTypeModel.GetEntity();

      // Chosen before saving, while a null Id still marks a record that has not been stored.
      string message = entity.Id is null ? "Registo Criado!" : "Registo Atualizado!";

      // After saving, the record is reloaded by the returned id so the model holds the stored
      // state. This includes the Id assigned to a new record, which enables Duplicate and Delete.
      try
      {
        // Gravar
        var id = await _handlingUnitTypeService.SaveAsync(entity);

        // Atualizar o Model
        await LoadHandlingUnitTypeAsync(id);

        _messageDialogService.Show(message, "Successo",
                MessageDialogButton.OK,
                MessageDialogIcon.Information);
      }
      catch (Exception ex)
      {
        // Walks the InnerException chain and writes one message per line, outermost first, so a
        // wrapped error also shows its cause.
        var sb = new StringBuilder();
        while (ex != null)
        {
          sb.AppendLine(ex.Message);
          ex = ex.InnerException!;
        }

        _messageDialogService.ShowError("Erro: " + sb.ToString(), "Erro");
      }
    }

    [RelayCommand]
    private void New()
    {
      PrepareNewHandlingUnitType();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
      DuplicateHandlingUnitType();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
      var args = _messageDialogService.Show("Tem a certeza que quer apagar este tipo de unidade de manuseamento?",
        "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question);

      // Any answer other than OK leaves the record untouched.
      if (args != MessageDialogResult.OK) return;

      try
      {
        await _handlingUnitTypeService.DeleteAsync(HandlingUnitTypeModel.GetEntity());

        // After a delete, the window falls back to a blank new record. If the delete fails, the
        // current record stays shown.
        PrepareNewHandlingUnitType();
      }
      catch (Exception ex)
      {
        _messageDialogService.Show("Erro ao apagar o tipo de unidade: " + ex.Message,
         "Apagar Tipo de Unidade de Manuseio", MessageDialogButton.OK,
          MessageDialogIcon.Warning);
      }
    }

    [RelayCommand]
    private async Task First()
    {
      // Obter primeiro registo
      var entity = await _handlingUnitTypeService.GetFirstAsync();

      // Skips the reload when there is no record or the first one is already shown.
      if (entity is null || entity.Id == HandlingUnitTypeModel.Id) return;

      await LoadHandlingUnitTypeAsync((Guid)entity.Id!);
    }

    [RelayCommand]
    private async Task Next()
    {
      // A record without an Id has no position to move from, so Next does nothing.
      if (HandlingUnitTypeModel.Id is null) return;

      // Obter registo seguinte
      var entity = await _handlingUnitTypeService.GetNextAsync((Guid)HandlingUnitTypeModel.Id);

      if (entity is null || entity.Id == HandlingUnitTypeModel.Id) return;

      await LoadHandlingUnitTypeAsync((Guid)entity.Id!);
    }

    [RelayCommand]
    private async Task Previous()
    {
      // Same rule as Next: an unsaved record has no previous one.
      if (HandlingUnitTypeModel.Id is null) return;

      // Obter registo anterior
      var entity = await _handlingUnitTypeService.GetPreviousAsync((Guid)HandlingUnitTypeModel.Id);

      if (entity is null || entity.Id == HandlingUnitTypeModel.Id) return;

      await LoadHandlingUnitTypeAsync((Guid)entity.Id!);
    }

    [RelayCommand]
    private async Task Last()
    {
      // Obter último registo
      var entity = await _handlingUnitTypeService.GetLastAsync();

      // Skips the reload when there is no record or the last one is already shown.
      if (entity is null || entity.Id == HandlingUnitTypeModel.Id) return;

      await LoadHandlingUnitTypeAsync((Guid)entity.Id!);
    }


        /// <summary>
        /// Only a stored record (one with an Id) can be duplicated.
        /// </summary>
        protected bool CanDuplicate() => HandlingUnitTypeModel.Id != null;

        /// <summary>
        /// Only a stored record (one with an Id) can be deleted.
        /// </summary>
        protected bool CanDelete() => HandlingUnitTypeModel.Id != null;
  }
}
