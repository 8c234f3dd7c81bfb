/*
 * Manages print templates for the report type chosen in a list; with no type selected, it shows
 * every template. The constructor loads the types, selects the first one and starts a refresh. A
 * later change of type refreshes again. Add, rename, duplicate, delete and import run through
 * RunAsync, which reloads the list only when the action succeeds. Every error is logged and shown
 * through ShowException. Commands that act on a template require a selected item. Add and Import
 * do nothing without a selected type.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using Backoffice.UI.Views.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Reporting.Interfaces;
using Reporting.Services;
using Shared.Common.Entities;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Print templates (report files) by report type: create, rename, duplicate, delete, open in the
/// designer, import and export .frx files.
/// </summary>
public partial class ReportIndexVM : ObservableObject
{
    private readonly IReportFileService _reportFileService;
    private readonly IReportManager _reportManager;
    private readonly ReportTypeService _reportTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ILogger<ReportIndexVM> _logger;

    /// <summary>
    /// Must be set before a command opens the name dialog, which uses it as the dialog's Owner.
    /// </summary>
    public Window Window = null!;

    public event Action? RequestClose;

    public List<ReportType> ReportTypes { get; }

    [ObservableProperty]
    private ReportType? selectedReportType;

    public ObservableCollection<ReportFile> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RenameCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(DesignCommand))]
    [NotifyCanExecuteChangedFor(nameof(ExportCommand))]
    private ReportFile? selectedItem;

    public ReportIndexVM(IReportFileService reportFileService, IReportManager reportManager, ReportTypeService reportTypeService,
        IMessageDialogService messageDialogService, ILogger<ReportIndexVM> logger)
    {
        _reportFileService = reportFileService;
        _reportManager = reportManager;
        _reportTypeService = reportTypeService;
        _messageDialogService = messageDialogService;
        _logger = logger;

        ReportTypes = _reportTypeService.GetAll();
        // Sets the backing field directly, so OnSelectedReportTypeChanged does not run. The
        // Refresh below is the only initial load.
        selectedReportType = ReportTypes.FirstOrDefault();

        _ = Refresh();
    }

    /// <summary>
    /// Not awaited. Refresh catches its own errors, so a failed load only shows a message.
    /// </summary>
    partial void OnSelectedReportTypeChanged(ReportType? value) => _ = Refresh();

    [RelayCommand]
    private async Task Refresh()
    {
        try
        {
            // The type is null only when there are no report types at all, or when the selection
            // is cleared. In that case every template is listed.
            List<ReportFile> reportFiles = SelectedReportType == null
                ? await _reportFileService.GetAllAsync()
                : await _reportFileService.GetByTypeIdAsync(SelectedReportType.Id);

            Items.Clear();
            // The list is sorted by name whatever order the service returns.
            foreach (ReportFile reportFile in reportFiles.OrderBy(r => r.Name))
                Items.Add(reportFile);
        }
        catch (Exception ex)
        {
            ShowException("Erro ao carregar modelos", ex);
        }
    }

    /// <summary>
    /// Asks a name in the report name dialog; null when cancelled.
    /// </summary>
    private string? AskName(string? defaultName, bool selectText)
    {
        var dialog = new ReportNameDialog(defaultName, selectText) { Owner = Window };
        // Only an explicit OK (true) gives a name; closing the dialog or cancelling returns null.
        return dialog.ShowDialog() == true ? dialog.Result : null;
    }

    [RelayCommand]
    private async Task Add()
    {
        if (SelectedReportType == null)
            return;

        string? name = AskName(null, false);
        if (name == null)
            return;

        // The new template has a name and a type but no content.
        await RunAsync("Erro ao criar modelo", () => _reportFileService.AddAsync(new ReportFile { Name = name, ReportTypeId = SelectedReportType.Id }));
    }

    [RelayCommand(CanExecute = nameof(HasSelection))]
    private async Task Rename()
    {
        // The ! relies on HasSelection having enabled the command.
        string? name = AskName(SelectedItem!.Name, true);
        if (name == null)
            return;

        // The lambda reads SelectedItem when it runs, after the dialog has closed.
        await RunAsync("Erro ao mudar o nome", () => _reportFileService.RenameAsync(SelectedItem!.Id, name));
    }

    [RelayCommand(CanExecute = nameof(HasSelection))]
    private async Task Duplicate()
    {
        // Suggests "X (copia)" for a template named X, with the text selected for overtyping.
        string? name = AskName($"{SelectedItem!.Name} (copia)", true);
        if (name == null)
            return;

        await RunAsync("Erro ao duplicar modelo", () => _reportFileService.DuplicateAsync(SelectedItem!.Id, name));
    }

    [RelayCommand(CanExecute = nameof(HasSelection))]
    private async Task Delete()
    {
        var answer = _messageDialogService.Show($"Tem a certeza que quer apagar o modelo {SelectedItem!.Name}?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (answer != MessageDialogResult.Yes)
            return;

        await RunAsync("Erro ao apagar modelo", () => _reportFileService.DeleteAsync(SelectedItem!));
    }

    /// <summary>
    /// Opens the template in the report designer; what the designer saves is stored on the Server.
    /// </summary>
    [RelayCommand(CanExecute = nameof(HasSelection))]
    private async Task Design()
    {
        try
        {
            // Looked up again by id. A missing record is turned into an exception and reported by
            // the catch below.
            ReportFile? reportFile = await _reportFileService.FindByIdAsync(SelectedItem!.Id, true);
            if (reportFile == null)
                throw new Exception($"Relatório {SelectedItem!.Id} não encontrado");

            // No data sources are passed. Each template the designer hands back through the
            // callback is stored with UpdateAsync. The list is refreshed once Design returns.
            await _reportManager.Design(reportFile, new Dictionary<string, IEnumerable>(), async saved =>
            {
                await _reportFileService.UpdateAsync(saved);
            });
            await Refresh();
        }
        catch (Exception ex)
        {
            ShowException("Erro ao abrir o editor", ex);
        }
    }

    [RelayCommand]
    private async Task Import()
    {
        if (SelectedReportType == null)
            return;

        // Exactly one .frx file can be picked.
        OpenFileDialog openFileDialog = new() { Filter = "Modelos|*.frx", Multiselect = false };
        if (openFileDialog.ShowDialog() != true)
            return;

        var reportFile = new ReportFile
        {
            Name = Path.GetFileNameWithoutExtension(openFileDialog.FileName),
            ReportTypeId = SelectedReportType.Id,
            Content = await File.ReadAllBytesAsync(openFileDialog.FileName)
        };
        await RunAsync("Erro ao importar modelo", () => _reportFileService.AddAsync(reportFile));
    }

    [RelayCommand(CanExecute = nameof(HasSelection))]
    private async Task Export()
    {
        try
        {
            ReportFile? reportFile = await _reportFileService.FindByIdAsync(SelectedItem!.Id, true);
            // A record without content is reported the same way as a missing one, since there
            // would be nothing to write.
            if (reportFile?.Content == null)
                throw new Exception($"Relatório {SelectedItem!.Id} não encontrado");

            // Suggests the template name with the .frx extension.
            SaveFileDialog saveFileDialog = new() { Filter = "Modelos|*.frx", FileName = $"{reportFile.Name}.frx" };
            if (saveFileDialog.ShowDialog() != true)
                return;

            await File.WriteAllBytesAsync(saveFileDialog.FileName, reportFile.Content);
        }
        catch (Exception ex)
        {
            ShowException("Erro ao exportar modelo", ex);
        }
    }

    [RelayCommand]
    private void Close() => RequestClose?.Invoke();

    private bool HasSelection() => SelectedItem != null;

    private async Task RunAsync(string errorMessage, Func<Task> action)
    {
        try
        {
            await action();
            // Reached only when the action succeeds; after a failure the list is left as it was.
            await Refresh();
        }
        catch (Exception ex)
        {
            ShowException(errorMessage, ex);
        }
    }

    private void ShowException(string message, Exception ex)
    {
        // The message is logged with the full exception. The dialog shows only the top-level
        // exception's message.
        _logger.LogError(ex, "{Message}", message);
        _messageDialogService.ShowError($"{message}: {ex.Message}", "Erro");
    }
}
