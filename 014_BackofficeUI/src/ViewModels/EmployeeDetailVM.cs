/*
 * Backs an employee edit window. At startup it loads the country list, then either a blank active
 * employee or the stored one for the given id. It wraps that employee in an EmployeeModel that the
 * commands read and replace: save, delete, duplicate, new, record navigation and user picking.
 * Every replacement goes through OnEmployeeModelChanged, which moves the change subscription to
 * the new model so that SaveCommand follows its IsChanged flag. Window must be set before
 * UserSearch runs because it owns the search dialog, and RequestClose is raised on Cancel or when
 * startup fails.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class EmployeeDetailVM : ObservableObject
{

    /// <summary>
    /// Event that indicates the ViewModel that it wants to close
    /// </summary>
    public event Action RequestClose;

    /// <summary>
    /// Reference to the window that this ViewModel is associated with
    /// To be set externally before using modal operations
    /// </summary>
    public Window Window { get; set; }

    private readonly IEmployeeService _employeeService;
    private readonly ICountryService _countryService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly EmployeeValidator _employeeValidator = new EmployeeValidator();

    /// <summary>
    /// Setting EmployeeModel re-queries Delete, Duplicate and Save, because their CanExecute checks
    /// read the current model's Id or IsChanged.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private EmployeeModel employeeModel = new EmployeeModel();
  
    /// <summary>
    /// RefreshCountries clears and refills this collection in place and never assigns a new one.
    /// </summary>
    [ObservableProperty]
    public ObservableCollection<Country> countries = [];

    public EmployeeDetailVM(Guid? employeeId = null)
    {
        _employeeService = ServiceLocator.GetRequiredService<IEmployeeService>();
        _countryService = ServiceLocator.GetRequiredService<ICountryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // InitializeAsync is not awaited, so the constructor returns before any data is loaded;
        // its own catch block handles startup failures.
        InitializeAsync(employeeId);
    }

    private async Task InitializeAsync(Guid? employeeId)
    {
        try
        {
            // Countries load first, so if that call throws, no employee is loaded and the catch
            // below reports the error and requests close.
            await RefreshData();

            // With no id the view starts in new-record mode.
            if (employeeId.HasValue == false)
            {
                PrepareNewEmployee();

                return;
            }

            await LoadEmployeeAsync(employeeId.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Erro ao inicializar: " + ex.Message, "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            // Does nothing when no handler is attached.
            RequestClose?.Invoke();
        }
    }

    private async Task RefreshData()
    {
        // Runs all refresh tasks concurrently and waits for them; at present there is only the
        // country refresh.
        await Task.WhenAll(RefreshCountries());
    }

    private async Task RefreshCountries()
    {
        // Clear and Add run on the UI thread because WPF bindings require a bound
        // ObservableCollection to be changed on the dispatcher thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var countries = await _countryService.GetAllAsync();
            Countries.Clear();
            foreach (var country in countries)
            {
                Countries.Add(country);
            }
        });
    }

    private void PrepareNewEmployee()
    {
        // OnEmployeeModelChanged detaches and disposes the model being replaced.
        EmployeeModel = new EmployeeModel
        {
            IsActive = true,
        };
    }

    private void DuplicateEmployee()
    {
        // Changes the entity copy that GetEntity returns. A null Id makes Save treat the copy as a
        // new record, and the empty Code keeps it from clashing with its source. For example, the
        // name X becomes "X (copia)".
        var currentEmployee = EmployeeModel.GetEntity();
        currentEmployee.Id = null;
        currentEmployee.Code = string.Empty;
        currentEmployee.Name = currentEmployee.Name + " (copia)";

        EmployeeModel = new EmployeeModel(currentEmployee);
    }

    private async Task LoadEmployeeAsync(Guid employeeId)
    {
        // Loads the related User with the employee so the user field is filled in.
        var includes = new string[] { nameof(Employee.User) };

        var employee = await _employeeService.FindByIdAsync(employeeId, includes);
        if (employee == null)
        {
            // InitializeAsync and Save catch this and show its message.
            throw new Exception("Funcionário não encontrado");
        }
 
        EmployeeModel = new EmployeeModel(employee);
    }
    private void EmployeeModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only IsChanged affects CanSave, so other property changes do not re-query the command.
        if (e.PropertyName == nameof(EmployeeModel.IsChanged))
        {
            SaveCommand.NotifyCanExecuteChanged();
        }
    }

    [RelayCommand]
    protected void UserClear()
    {
        EmployeeModel.User = null;
    }

    protected User? ShowUserSearchWindow()
    {
        // Owner comes from the externally set Window; ShowDialog blocks until the dialog closes.
        var dialog = new UserSearchWindow
        {
            Owner = Window
        };

        var result = dialog.ShowDialog();
        // ShowDialog returns bool?, so a null result and false both mean cancelled, and so does a
        // confirmed dialog with no selection.
        if (result.HasValue == false || result.Value == false || dialog.Result == null)
        {
            return null;
        }

        return dialog.Result;
    }

    [RelayCommand]
    protected void UserSearch()
    {
        User? result = ShowUserSearchWindow();
        if (result == null)
        {
            return;
        }
        EmployeeModel.User = result;
    }

    protected bool Validate(Employee employee)
    {
        // Checks the rules in memory before any database lookup and shows the validator's Reason
        // text.
        var validationResult = _employeeValidator.Validate(employee);
        if (validationResult.IsValid == false)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");

            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase(Employee employee)
    {
        var employeeByCode = await _employeeService.FindByCodeAsync(employee.Code);
        // A match with the same Id is the record itself. For example, saving record A with A's own
        // code passes, while a code that belongs to B fails. A new record has a null Id, so any
        // match is a conflict.
        if (employeeByCode != null && employeeByCode.Id != employee.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Save is enabled only while EmployeeModel.IsChanged is true.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        var employee = EmployeeModel.GetEntity();

        if (!Validate(employee))
        {
            return;
        }

        if (!await ValidateDatabase(employee))
        {
            return;
        }
        // The message is chosen before saving because the reloaded entity always has an Id.
        string message = employee.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var employeeId = await _employeeService.SaveAsync(employee);

            // Reloads by the returned id so the form shows the stored record. Replacing the model
            // re-queries Delete and Duplicate, which become enabled for a record that was just
            // created.
            await LoadEmployeeAsync(employeeId);
            _toastManager.Show(message, "Sucesso");

        }
        catch (Exception ex)
        {
            var exceptionDetails = new System.Text.StringBuilder();
            Exception? currentEx = ex;
            // Walks the inner-exception chain and writes one line per message, so an outer failure
            // and its inner cause both appear.
            while (currentEx != null)
            {
                exceptionDetails.AppendLine(currentEx.Message);
                currentEx = currentEx.InnerException;
            }
             _messageDialogService.ShowError("Erro: " + exceptionDetails?.ToString(), "Erro");
        }
    }

    private bool CanSave()
    {
        return EmployeeModel.IsChanged == true;
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke();
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewEmployee();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateEmployee();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        var ans = _messageDialogService.Show("Tem a certeza que quer apagar este funcionário?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        // Any answer other than Yes, including a closed dialog, cancels the delete.
        if (ans != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            await _employeeService.DeleteAsync(EmployeeModel.GetEntity());
            // After deletion the form resets to a blank employee, whose null Id disables Delete
            // and Duplicate.
            PrepareNewEmployee();
        }
        catch (Exception e)
        {
            _messageDialogService.Show("Erro ao apagar funcionário: " + e.Message, "Apagar Funcionário", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task First()
    {
        var first = await _employeeService.GetFirstAsync();
        // Skips reloading when the first record is already shown.
        if (first != null && first.Id != EmployeeModel.Id)
        {
            await LoadEmployeeAsync(first.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next and Previous need a stored record as their anchor, so they do nothing on an unsaved
        // record; First and Last still work.
        if (EmployeeModel.Id == null)
        {
            return;
        }

        var current = await _employeeService.GetNextAsync(EmployeeModel.Id.Value);
        // The view stays on the current record when the service returns nothing or returns the
        // same record.
        if (current != null && current.Id != EmployeeModel.Id)
        {
            await LoadEmployeeAsync(current.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (EmployeeModel.Id == null)
        {
            return;
        }

        var current = await _employeeService.GetPreviousAsync(EmployeeModel.Id.Value);
        if (current != null && current.Id != EmployeeModel.Id)
        {
            await LoadEmployeeAsync(current.Id!.Value);
        }
    }

    [RelayCommand]
    private async Task Last()
    {
        var last = await _employeeService.GetLastAsync();
        if (last != null && last.Id != EmployeeModel.Id)
        {
            await LoadEmployeeAsync(last.Id!.Value);
        }
    }

    /// <summary>
    /// Runs after every assignment to EmployeeModel. It unsubscribes and disposes the old model so
    /// it no longer re-queries SaveCommand, then subscribes the new one.
    /// </summary>
    partial void OnEmployeeModelChanged(EmployeeModel? oldValue, EmployeeModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= EmployeeModel_PropertyChanged;
            ((IDisposable)oldValue).Dispose();
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += EmployeeModel_PropertyChanged;
        }
    }

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => EmployeeModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => EmployeeModel.Id != null;
}
