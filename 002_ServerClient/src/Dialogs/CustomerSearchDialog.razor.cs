/*
 * Shows a server-paged customer table in a dialog and returns the chosen customer. The search term
 * and the pending-orders toggle are kept in fields, and each change asks the table to reload. The
 * reload calls ServerReload, which builds a filter from those fields and queries the customer
 * service. The clicked row is held in selectedCustomer, and Confirm returns it as the dialog
 * result.
 */
using CloneExtensions;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common;
using Shared.Interfaces;

namespace Server.Client.Dialogs;

public partial class CustomerSearchDialog
{
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; }

    [Parameter]
    public CustomerFilter CustomerFilter { get; set; }

    [Parameter]
    public string[] Includes { get; set; }

    [Parameter]
    public bool ShowHasPendingOrdersFilter { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; }

    public List<Customer> customers { get; set; } = new();

    private MudTable<Customer>? _table;
    private string? _searchTerm = null;
    private bool _hasPendingOrders;
    public Customer? selectedCustomer { get; set; }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        _hasPendingOrders = ShowHasPendingOrdersFilter;
    }

    private async Task OnFilterChanged(bool value)
    {
        _hasPendingOrders = value;
        // The table reference is only bound after render, so an earlier change skips the reload.
        if (_table is not null)
            await _table.ReloadServerData();
    }

    private async Task OnSearchChanged(string value)
    {
        _searchTerm = value;
        if (_table is not null)
            await _table.ReloadServerData();
    }

    private async Task<TableData<Customer>> ServerReload(TableState state, CancellationToken token)
    {
        // Works on a clone so the pending-orders flag is set on the copy and not on the caller's
        // filter; with no filter parameter, a fresh one is used.
        var customerFilter = CustomerFilter?.GetClone() ?? new CustomerFilter();
        // When the toggle is off, the flag is null, not false.
        customerFilter.HasPendingOrders = _hasPendingOrders ? true : null;

        // MudTable pages start at zero, while page + 1 is sent here, so the first page (0) goes
        // out as 1.
        var result = await CustomerService.GetPaginatedAsync(
            state.Page + 1,
            state.PageSize,
            _searchTerm,
            customerFilter,
            Includes);

        return new TableData<Customer>
        {
            TotalItems = result.TotalItems,
            Items = result.Items
        };
    }

    private string SelectedRowClassFunc(Customer element, int rowNumber)
    {
        // Marks the row equal to the current selection with the "selected" CSS class.
        if (selectedCustomer is not null && selectedCustomer == element)
        {
            return "selected";
        }
        return string.Empty;
    }

    private void Cancel() => MudDialog.Close();

    private void Confirm()
    {
        // With nothing selected, the dialog stays open.
        if (selectedCustomer is null) return;
        MudDialog.Close(DialogResult.Ok(selectedCustomer));
    }
}
