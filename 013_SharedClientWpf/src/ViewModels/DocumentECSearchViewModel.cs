using Shared.Common.Entities;
using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the open customer orders (EC documents), optionally of one customer, for DocumentECSearchDialog.
/// </summary>
public class DocumentECSearchViewModel(Customer? customer = default)
    : DocumentSearchViewModel(DocumentType.ECId, customer?.Id, null, DocumentUtil.DocumentECIncludes);
