using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Read-only view of one RF document with its lines, for DocumentRFPreviewDialog.
/// </summary>
public class DocumentRFPreviewViewModel(Guid documentId)
    : DocumentPreviewViewModel(documentId, DocumentUtil.DocumentRFIncludes);
