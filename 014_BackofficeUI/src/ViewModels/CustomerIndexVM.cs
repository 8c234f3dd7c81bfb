/*
 * Lists customers in the shared paged index. The base class receives a page loader that queries
 * the customer service without a filter, the service's delete method, the Country include, the
 * delete confirmation text and the column layout. The only override opens the customer detail
 * window for the id chosen by the base class.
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

public class CustomerIndexVM : PagedEntityIndexVM<Customer>
{
    /// <summary>
    /// Country is included because the País column binds Country.Name and would otherwise have
    /// nothing to show.
    /// </summary>
    public CustomerIndexVM(
        IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        ICustomerService customerService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper
    )
        : base(
            entityEventStore,
            messageDialogService,
            uiThreadHelper,
            (page, pageSize, search, includes) => customerService.GetPaginatedAsync(page, pageSize, search, null, includes),
            customerService.DeleteAsync,
            [nameof(Customer.Country)],
            "Tem a certeza que quer apagar este cliente?",
            [
                new TextDataGridColumnModel { Header = "Código", Width = "75", Binding = nameof(Customer.Code) },
                new TextDataGridColumnModel { Header = "NIF", Width = "100", Binding = nameof(Customer.VatNumber) },
                new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(Customer.Name) },
                new TextDataGridColumnModel { Header = "Telefone", Width = "100", Binding = nameof(Customer.Phone) },
                new TextDataGridColumnModel { Header = "Email", Width = "175", Binding = nameof(Customer.Email) },
                new TextDataGridColumnModel { Header = "País", Width = "100", Binding = $"{nameof(Customer.Country)}.{nameof(Customer.Country.Name)}" },
                new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "50", Binding = nameof(Customer.IsActive), HorizontalAlignment = ColumnHorizontalAlignment.Center }
            ]
        )
    {
    }

    /// <summary>
    /// The base class decides when this window is shown and which id, if any, it gets.
    /// </summary>
    protected override Window CreateDetailWindow(Guid? id) => new CustomerDetailWindow(id);
}
