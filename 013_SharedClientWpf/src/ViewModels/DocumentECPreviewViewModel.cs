using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Read-only view of one EC document with its lines, for DocumentECPreviewDialog.
/// </summary>
public class DocumentECPreviewViewModel(Guid documentId)
    : DocumentPreviewViewModel(documentId, DocumentUtil.DocumentECIncludes);
