using Shared.Common.Entities;
using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Lists the open supplier requests (RF documents), optionally of one supplier, for DocumentRFSearchDialog.
/// </summary>
public class DocumentRFSearchViewModel(Supplier? supplier = default)
    : DocumentSearchViewModel(DocumentType.RFId, null, supplier?.Id, DocumentUtil.DocumentRFIncludes);
