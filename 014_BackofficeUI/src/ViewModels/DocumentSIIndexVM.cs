/*
 * Reuses the internal movement list of DocumentMSIndexVM for SI documents. It overrides only the
 * document type code the base list works with and the detail window it opens.
 */
using System.Windows;
using Backoffice.UI.Views;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Index of the SI documents: the internal movement list for another document type.
/// </summary>
public partial class DocumentSIIndexVM : DocumentMSIndexVM
{
    public DocumentSIIndexVM(
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        ISeriesService seriesService,
        IUIThreadHelper uiThreadHelper
    ) : base(documentService, documentTypeService, entityEventStore, seriesService, uiThreadHelper)
    {
    }

    /// <summary>
    /// Same code as DocumentSIDetailVM, so the list and the window it opens handle the same
    /// document type.
    /// </summary>
    protected override string DocumentTypeCode => "SI";

    protected override Window CreateDetailWindow(Guid? documentId) => new DocumentSIDetailWindow(documentId);
}
