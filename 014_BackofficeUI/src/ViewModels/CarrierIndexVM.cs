/*
 * Lists carriers in the shared paged index. The constructor hands the base class a page loader
 * that calls the carrier service with no filter, the service's delete method as the delete
 * callback, the Country include, the delete confirmation text and the grid columns. The only
 * override builds the carrier detail window for the id the base class supplies.
 */
using Backoffice.UI.Views;
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public class CarrierIndexVM : PagedEntityIndexVM<Carrier>
{
    /// <summary>
    /// The Country include loads each carrier's country, which the País column binds through
    /// Country.Name.
    /// </summary>
    public CarrierIndexVM(
        IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        ICarrierService carrierService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper
    )
        : base(
            entityEventStore,
            messageDialogService,
            uiThreadHelper,
            (page, pageSize, search, includes) => carrierService.GetPaginatedAsync(page, pageSize, search, null, includes),
            carrierService.DeleteAsync,
            [nameof(Carrier.Country)],
            "Tem a certeza que quer apagar esta transportadora?",
            [
                new TextDataGridColumnModel { Header = "Código", Width = "75", Binding = nameof(Carrier.Code) },
                new TextDataGridColumnModel { Header = "NIF", Width = "100", Binding = nameof(Carrier.VatNumber) },
                new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(Carrier.Name) },
                new TextDataGridColumnModel { Header = "Telefone", Width = "100", Binding = nameof(Carrier.Phone) },
                new TextDataGridColumnModel { Header = "Email", Width = "175", Binding = nameof(Carrier.Email) },
                new TextDataGridColumnModel { Header = "País", Width = "100", Binding = $"{nameof(Carrier.Country)}.{nameof(Carrier.Country.Name)}" },
                new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "50", Binding = nameof(Carrier.IsActive), HorizontalAlignment = ColumnHorizontalAlignment.Center }
            ]
        )
    {
    }

    /// <summary>
    /// Only the window is created here; the base class decides when to show it and which id to
    /// pass.
    /// </summary>
    protected override Window CreateDetailWindow(Guid? id) => new CarrierDetailWindow(id);
}
