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
/// Lists the open customer orders (EC documents), optionally of one customer, for DocumentECSearchDialog.
/// </summary>
public partial class DocumentECSearchViewModel : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly Customer? _customer;

    public event Action<bool, Document?>? RequestClose;

    public ObservableCollection<Document> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private Document? selectedItem;

    [ObservableProperty] private string searchQuery = string.Empty;

    public DocumentECSearchViewModel(Customer? customer = default)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _customer = customer;

        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.ECId,
            DocumentStatusIds = [DocumentStatus.OpenId],
            CustomerId = _customer?.Id,
        };
        var documents = await _documentService.GetAllAsync(SearchQuery, filter, DocumentUtil.DocumentECIncludes);

        Items.Clear();
        foreach (var document in documents.OrderByDescending(d => d.Number))
            Items.Add(document);

        SelectedItem = Items.FirstOrDefault();
    }

    partial void OnSearchQueryChanged(string? oldValue, string newValue)
    {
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
        if (SelectedItem is null) return;
        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem is not null;

    [RelayCommand]
    private void GridDoubleClick(Document? document) => Confirm();
}
