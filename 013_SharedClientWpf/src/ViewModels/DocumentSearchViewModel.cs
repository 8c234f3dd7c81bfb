/*
 * Fetches every document of the given type in the open status, narrowed by the fixed customer or
 * supplier and by the search text, and lists them with the highest number first. The first row is
 * selected after each refresh. Confirm, enabled only with a selection, reports the document
 * through RequestClose, and Cancel reports null. The constructor and search-text changes start
 * refreshes without awaiting them.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the open documents of one type, optionally of one customer or supplier (base of the EC and RF search view models).
/// </summary>
public partial class DocumentSearchViewModel : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly Guid _documentTypeId;
    private readonly Guid? _customerId;
    private readonly Guid? _supplierId;
    private readonly string[] _includes;

    public event Action<bool, Document?>? RequestClose;

    public ObservableCollection<Document> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private Document? selectedItem;

    [ObservableProperty] private string searchQuery = string.Empty;

    protected DocumentSearchViewModel(Guid documentTypeId, Guid? customerId, Guid? supplierId, string[] includes)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentTypeId = documentTypeId;
        _customerId = customerId;
        _supplierId = supplierId;
        _includes = includes;

        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        // Type, status and party are fixed at construction; only SearchQuery changes between
        // refreshes.
        var filter = new DocumentFilter
        {
            DocumentTypeId = _documentTypeId,
            DocumentStatusIds = [DocumentStatus.OpenId],
            CustomerId = _customerId,
            SupplierId = _supplierId,
        };
        var documents = await _documentService.GetAllAsync(SearchQuery, filter, _includes);

        Items.Clear();
        // Ordering is done here, highest number first, whatever order the service returns.
        foreach (var document in documents.OrderByDescending(d => d.Number))
            Items.Add(document);

        SelectedItem = Items.FirstOrDefault();
    }

    partial void OnSearchQueryChanged(string? oldValue, string newValue)
    {
        // An unchanged value does not refetch.
        if (newValue == oldValue) return;
        _ = RefreshItemsAsync();
    }

    [RelayCommand]
    private async Task Search() => await RefreshItemsAsync();

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        // Guards direct calls, such as the double-click command, that bypass CanExecute.
        if (SelectedItem is null) return;
        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem is not null;

    [RelayCommand]
    private void GridDoubleClick(Document? document) => Confirm();
}
