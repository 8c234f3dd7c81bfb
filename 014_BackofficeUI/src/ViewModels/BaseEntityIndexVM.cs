/*
 * Serves as a generic base for entity list screens, adding Excel export of all records, template
 * export, and import for TEntity. The export and import services and the message service are
 * resolved from the service locator in the constructor. IsExportable is computed there once from
 * CanExport. Each export builds the workbook bytes first, then asks for a save path and writes
 * them. Import reads a chosen file and reports how many records were created and updated.
 * LoadInitialData lets derived constructors start an async load whose failure is shown in a
 * message box.
 */
using System.IO;
using System.Windows;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Microsoft.Win32;

using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.ImportExport.Services;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public abstract partial class BaseEntityIndexVM<TEntity> : ObservableObject

    where TEntity : BaseDbEntity, new()
{
    private readonly ExportService _exportService;
    private readonly ImportService _importService;
    private readonly IMessageDialogService _messageDialogService;
    /// <summary>
    /// Set only in the constructor, from _exportService.CanExport for TEntity.
    /// </summary>
    [ObservableProperty]
    private bool isExportable;


    public Window Window;
    public BaseEntityIndexVM()
    {
        _exportService = ServiceLocator.GetRequiredService<ExportService>();
        _importService = ServiceLocator.GetRequiredService<ImportService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        IsExportable = _exportService.CanExport<TEntity>();
    }

    /// <summary>
    /// Runs a screen's first load from its constructor without awaiting it; a failed load is shown
    /// instead of being lost.
    /// </summary>
    protected static async void LoadInitialData(Func<Task> load)
    {
        try
        {
            await load();
        }
        catch (Exception ex)
        {
            // The method is static and has no access to _messageDialogService, so it calls
            // MessageBox directly.
            MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    [RelayCommand]
    protected async Task ExportAll()
    {
        // The workbook is built before any dialog opens. A null result ends the command without
        // asking for a path.
        var file = await _exportService.ExportAllToXlsxAsync<TEntity>();
        if (file is null)
            return;

        SaveFileDialog saveFileDialog = new()
        {
            Filter = "Ficheiros Excel|*.xlsx",
            FileName = _exportService.GetDefaultExportFilename<TEntity>(),
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
        };

        bool? result = saveFileDialog.ShowDialog();
        // Cancelling the dialog returns false and skips writing.
        if (result == false)
            return;

        // Writing replaces any existing file at the chosen path.
        File.WriteAllBytes(saveFileDialog.FileName, file);
        _messageDialogService.Show("Ficheiro exportado!", "", MessageDialogButton.OK, MessageDialogIcon.None);
    }

    [RelayCommand]
    protected async Task ExportTemplate()
    {
        var file = await _exportService.ExportTemplateToXlsxAsync<TEntity>();
        if (file is null)
            return;

        SaveFileDialog saveFileDialog = new()
        {
            Filter = "Ficheiros Excel|*.xlsx",
            FileName = _exportService.GetDefaultTemplateFilename<TEntity>(),
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
        };

        bool? result = saveFileDialog.ShowDialog();
        if (result == false)
            return;

        File.WriteAllBytes(saveFileDialog.FileName, file);
        _messageDialogService.Show("Ficheiro exportado!", "", MessageDialogButton.OK, MessageDialogIcon.None);
    }

    [RelayCommand]
    protected async Task Import()
    {
        OpenFileDialog openFileDialog = new()
        {
            Multiselect = false,
            Filter = "Ficheiros Excel|*.xlsx",
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
        };

        bool? result = openFileDialog.ShowDialog();
        if (result == false)
            return;

        var selectedFileName = openFileDialog.FileName;

        // An empty or blank path ends the command without any message.
        if (string.IsNullOrWhiteSpace(selectedFileName))
            return;

        // The using declaration keeps the stream open until the try block ends, so it stays open
        // across the awaited import.
        try
        {
            using FileStream fileStream = new FileStream(selectedFileName, FileMode.Open, FileAccess.Read);
            var res = await _importService.ImportFromXlsxAsync<TEntity>(fileStream);
            _messageDialogService.Show($"Importação concluida, foram criados {res.CreatedIds.Count} registos e atualizados {res.UpdatedIds.Count} registos.", "Sucesso", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception e)
        {
            // Failures from opening the file or from the import are reported with their message
            // and not rethrown.
            _messageDialogService.ShowError("Ocorreu um erro: "+e.Message, "Erro Interno");
        }
    }
}
