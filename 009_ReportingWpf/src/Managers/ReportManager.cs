/*
 * Wraps FastReport for the app. Init sets the global designer and preview settings, and Export,
 * Print, Preview and Design each build a new Report, register the caller's named data sources,
 * load the stored bytes and run one action. These calls are linked through FastReport's static
 * Config: the DesignerLoaded handler reads _isReadOnly, which Design sets just before opening the
 * designer, so Init must run first for the menu changes to apply.
 */
using FastReport.Design.StandardDesigner;
using FastReport.Utils;
using Reporting.Interfaces;
using Shared.Common.Entities;
using System.Collections;
using System.Globalization;
using System.IO;
using Task = System.Threading.Tasks.Task;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Design;
using FastReport.Export;

namespace Reporting.Wpf.Managers;

public class ReportManager : IReportManager
{
    /// <summary>
    /// Holds the open designer's menu. It is set when the designer loads and cleared when the
    /// designer closes.
    /// </summary>
    private DesignerMenu? _mainMenu;
    /// <summary>
    /// Read by the DesignerLoaded handler to decide whether Save is shown. Each call to Design
    /// overwrites it.
    /// </summary>
    public bool _isReadOnly { get; set; }
      
    public Action OnSave = null;


    void DesignerSettings_CustomOpenReport(object sender, OpenSaveReportEventArgs e)
    {

    }

    void DesignerSettings_CustomOpenDialog(object sender, OpenSaveDialogEventArgs e)
    {

    }

    void DesignerSettings_CustomSaveDialog(object sender, OpenSaveDialogEventArgs e)
    {

    }

    public void Init()
    {
        Config.CompilerWarmup();

        Res.LoadLocale(new CultureInfo("pt-pt"));

        Config.DesignerSettings.DesignerClosed += (sender, e) =>
        {
            _mainMenu = null;
        };
        Config.DesignerSettings.DesignerLoaded += (sender, e) =>
        {
            if (sender == null)
                return;
            var ctl = sender as DesignerControl;
            _mainMenu = ctl!.MainMenu;

            _mainMenu.miFileSaveToCloud.Visible = false;
            _mainMenu.miFileCloudPreview.Visible = false;
            _mainMenu.miFileOpenViaCloud.Visible = false;
            _mainMenu.miFileSaveAs.Visible = false;
            _mainMenu.miFileSaveWithRandomData.Visible = false;
            _mainMenu.miDataAdd.Visible = false;
            // Save stays visible only when Design was called with isReadOnly false.
            _mainMenu.miFileSave.Visible = !_isReadOnly;
        };

        Config.DesignerSettings.CustomSaveDialog += DesignerSettings_CustomSaveDialog;
        Config.DesignerSettings.CustomOpenDialog += DesignerSettings_CustomOpenDialog;
        Config.DesignerSettings.CustomOpenReport += DesignerSettings_CustomOpenReport;

        // Limits the preview toolbar to print, page navigation and close.
        Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Navigator | PreviewButtons.Close;

        return;
    }
    
    public async Task<byte[]> Export(ReportFile reportFile , string printer, Dictionary<string, IEnumerable>? data)
    {
        var report = new FastReport.Report();


        // Each entry is registered with its dictionary key as the data source name.
        if(data!=null)
            foreach (var (key,value) in data)
                report.RegisterData(value, key);

        // A null Content makes the comparison null, so the test is false. With no content nothing
        // is loaded, and an empty Report is exported.
        if (reportFile.Content?.Length > 0)
            report.Load(new MemoryStream(reportFile.Content));

        report.PrintSettings.Printer = printer;
        report.PrintSettings.ShowDialog = false;
        var exp = new PDFExport { };
        var pdf = new MemoryStream();
        report.Export(exp, pdf);
        // Awaiting an already completed task adds no asynchrony, so the export runs on the
        // caller's thread.
        await Task.CompletedTask;
        return pdf.ToArray();
    }

    public Task Print(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable>? data)
    {
        // Builds and prints the report on a thread-pool thread, so the caller can await the whole
        // job.
        return Task.Run(() =>
        {
            var report = new FastReport.Report();


            if (data != null)
                foreach (var (key, value) in data)
                    report.RegisterData(value, key);

            if (reportFile.Content?.Length > 0)
                report.Load(new MemoryStream(reportFile.Content));

            report.PrintSettings.Printer = printer;
            report.PrintSettings.Copies = numCopies;
            // With the dialog off, the job goes straight to the named printer with the given
            // number of copies.
            report.PrintSettings.ShowDialog = false;

            report.Print();
        });
    }
    public async Task Preview(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable>? data)
    {
        var report = new FastReport.Report();


        if (data != null)
            foreach (var (key, value) in data)
                report.RegisterData(value, key);

        if (reportFile.Content?.Length > 0)
            report.Load(new MemoryStream(reportFile.Content));

        report.PrintSettings.Printer = printer;
        report.PrintSettings.Copies = numCopies;
        report.PrintSettings.ShowDialog = false;

        report.Show();
        await Task.CompletedTask;
    }
    
    public async Task<bool> Design(ReportFile reportFile, Dictionary<string, IEnumerable>? data, Func<ReportFile, Task> callback, bool isReadOnly = false)
    {
        _isReadOnly = isReadOnly;
        var report = new FastReport.Report();

        if (data != null)
            foreach (var (key, value) in data)
                report.RegisterData(value, key);

        if (reportFile.Content?.Length > 0)
        {
            report.Load(new MemoryStream(reportFile.Content));
            // FileName is set only when content was loaded.
            report.FileName = reportFile.Name;
        }

        // Runs when the designer saves. In read-only mode it does nothing. Otherwise it writes the
        // edited report to bytes, replaces reportFile.Content and awaits callback with that same
        // reportFile.
        async void SaveHandler(object s, OpenSaveReportEventArgs e)
        {
            if (isReadOnly)
                return;

            var ms = new MemoryStream();
            e.Report.Save(ms);
            reportFile.Content = ms.ToArray();
            await callback(reportFile);
        }

        // The handler is attached to the global settings only around report.Design() and is
        // removed once that call returns.
        Config.DesignerSettings.CustomSaveReport += SaveHandler;
        var result = report.Design();
        Config.DesignerSettings.CustomSaveReport -= SaveHandler;
        
        // Returns the value from report.Design(), wrapped in an already completed task.
        return await Task.FromResult(result);
    }
    
}
