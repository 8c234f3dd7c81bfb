/*
 * Sets up the generic paged list for egg graders. The query delegate passes null for the service's
 * fourth argument. Deletion goes through the grader service. The includes list loads the type and
 * the packing center, and five columns are shown.
 */
using Backoffice.UI.Views;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public class EggGraderIndexVM : PagedEntityIndexVM<EggGrader>
{
    public EggGraderIndexVM(
        IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        IEggGraderService eggGraderService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper
    )
        : base(
            entityEventStore,
            messageDialogService,
            uiThreadHelper,
            (page, pageSize, search, includes) => eggGraderService.GetPaginatedAsync(page, pageSize, search, null, includes),
            eggGraderService.DeleteAsync,
            [nameof(EggGrader.EggGraderType), nameof(EggGrader.PackingCenterLocation)],
            "Tem a certeza que quer apagar esta classificadora?",
            [
                new TextDataGridColumnModel { Header = "Código", Width = "75", Binding = nameof(EggGrader.Code) },
                new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(EggGrader.Name) },
                new TextDataGridColumnModel { Header = "Tipo", Width = "120", Binding = $"{nameof(EggGrader.EggGraderType)}.{nameof(EggGrader.EggGraderType.Name)}" },
                new TextDataGridColumnModel { Header = "Centro de embalagem", Width = "200", Binding = $"{nameof(EggGrader.PackingCenterLocation)}.{nameof(EggGrader.PackingCenterLocation.Name)}" },
                new TextDataGridColumnModel { Header = "Linhas", Width = "75", Binding = nameof(EggGrader.NumLanes) },
            ]
        )
    {
    }

    /// <summary>
    /// A null id opens an empty grader detail window. An id opens that grader.
    /// </summary>
    protected override Window CreateDetailWindow(Guid? id) => new EggGraderDetailWindow(id);
}
